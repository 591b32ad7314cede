using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Queues the player's achievements; AchievementAnimate announces them one at a time.
/// </summary>
public class AchievementManager : MonoBehaviour {

	public static AchievementManager instance { get; private set; }

	public List<Profile.Achievement> achievementStack = new List<Profile.Achievement>();

	public Animator achievAnimator;
	public Text achievText;

	void Awake() {
		instance = this;
	}

	public void VerifyAchievements() {
		achievementStack.AddRange(UserManager_Login.instance.profileManager._profile.listLastAchievements);
	}

	void Update() {
		AchievementAnimate.instance.AnimateAchievement();
	}
}
