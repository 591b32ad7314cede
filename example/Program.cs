// The login scene, with this program doing the engine's part: it starts the game server's
// stand-in, builds the scene's objects, sets their editor fields and runs frames.
using System;
using UnityEngine;
using UnityEngine.UI;

using GameServer server = GameServer.Start();

GameObject userName = new GameObject("UserName", typeof(RectTransform));
userName.tag = "UserName";
GameObject rankingWindow = new GameObject("Ranking", typeof(RectTransform));
GameObject achievements = new GameObject("Achievements", typeof(RectTransform));
Text achievText = achievements.AddComponent<Text>();
achievText.enabled = false;
AchievementManager manager = achievements.AddComponent<AchievementManager>();
manager.achievAnimator = achievements.AddComponent<Animator>();
manager.achievText = achievText;
achievements.AddComponent<AchievementAnimate>();

GameObject login = new GameObject("UserManager");
login.AddComponent<ProfileManager>().userName = userName.AddComponent<Text>();
login.AddComponent<RankingManager>().rankingText = rankingWindow.AddComponent<Text>();
UserManager_Login userManager = login.AddComponent<UserManager_Login>();

for (int i = 0; i < 500 && !userManager.GameLoaded(); i++) {
	Engine.Frame();
	System.Threading.Thread.Sleep(10);
}
Engine.Frame();

Console.WriteLine();
Console.WriteLine("Player: " + userName.GetComponent<Text>().text + " (" + Player.totalStars + " stars)");
Console.Write("Ranking:\n" + rankingWindow.GetComponent<Text>().text);
foreach (Profile.Phase phase in userManager.listPhases)
	Console.WriteLine("Phase " + phase.id + ": " + phase.group);
Console.WriteLine("Achievement announced: " + achievText.text);
