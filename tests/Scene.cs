using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and does the engine's part.</summary>
public abstract class Scene
{
	/// <summary>
	/// Started on the first login and kept for the rest of the run, since it is static and set only
	/// when null.
	/// </summary>
	static GameServer server;
	protected readonly StringWriter log = new StringWriter();

	protected Scene()
	{
		Engine.Reset();
		Console.SetOut(log);
	}

	protected static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		// Every object gets a RectTransform, so code reading sizeDelta works on any of them.
		GameObject g = new GameObject(name, typeof(RectTransform));
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0);
		g.SetActive(active);
		return g;
	}

	protected static T Add<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component =>
		Obj(name, parent, x, y).AddComponent<T>();

	/// <summary>
	/// Each step defaults to 0.02 s; tests pass larger steps to cross timers, for example 0.5 then
	/// 0.6 around a one-second wait.
	/// </summary>
	protected static void Frames(int count = 1, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
	}

	protected static void MainCamera()
	{
		GameObject camera = Obj("Main Camera", null, 0, 0);
		camera.tag = "MainCamera";
		// At z -10 the camera sits in front of the objects at z 0, and the tag makes it
		// Camera.main.
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
	}

	// Presses at one point, moves to another and releases there.
	protected static void Drag(float fromX, float fromY, float toX, float toY)
	{
		Engine.MovePointer(fromX, fromY);
		Engine.PressMouse();
		// The frame after the press registers it at the start point, two frames let the move be
		// followed, and one frame after release lets the drop be handled.
		Frames();
		Engine.MovePointer(toX, toY);
		Frames(2);
		Engine.ReleaseMouse();
		Frames();
	}

	// The login scene: the game's web service stand-in answers through the proxy.
	protected static UserManager_Login LogIn()
	{
		server ??= GameServer.Start();
		Text userName = Add<Text>("UserName");
		userName.gameObject.tag = "UserName";
		AchievementManager achievements = Add<AchievementManager>("Achievements");
		achievements.achievAnimator = achievements.gameObject.AddComponent<Animator>();
		achievements.achievText = achievements.gameObject.AddComponent<Text>();
		// The text starts hidden; the achievement tests read "enabled" as an achievement being
		// shown.
		achievements.achievText.enabled = false;
		achievements.gameObject.AddComponent<AchievementAnimate>();
		GameObject login = Obj("UserManager");
		login.AddComponent<ProfileManager>().userName = userName;
		login.AddComponent<RankingManager>().rankingText = Add<Text>("Ranking");
		UserManager_Login manager = login.AddComponent<UserManager_Login>();
		// Waits up to 1000 frames with 5 ms sleeps for the data to load and returns either way,
		// leaving the tests to assert GameLoaded.
		for (int i = 0; i < 1000 && !manager.GameLoaded(); i++)
		{
			Frames();
			System.Threading.Thread.Sleep(5);
		}
		return manager;
	}
}
