// Test helper: loads a level of the example's builders (or a small scene) with the host state reset.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
	public const float Frame = 0.02f;

	// The score server stand-in on a free port; the proxy setting points the game's host at it.
	static Scene()
	{
		ScoreServer server = new ScoreServer(0);
		server.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
	}

	// Steps frames in real time until the screen shows the text, for answers over HTTP.
	public static bool WaitFor(string text)
	{
		for (int i = 0; i < 500 && !Shows(text); i++) { PlayerLoop.Step(Frame); Thread.Sleep(5); }
		return Shows(text);
	}

	public static void Reset()
	{
		Input.Reset();
		SixenseInput.Attach(SixenseHands.LEFT, null);
		SixenseInput.Attach(SixenseHands.RIGHT, null);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
		Levels.Register();
	}

	public static void Load(int level, bool reset = true)
	{
		if (reset) Reset();
		Application.LoadLevel(level);
	}

	public static void Run(int frames) { PlayerLoop.Run(frames, Frame); }

	public static T Find<T>(string name = null) where T : Component { return Levels.Find<T>(name); }

	public static Collider Board() { return Find<BoxCollider>("Cube_board"); }

	// A small scene of one script on an object with an AudioSource, its references filled.
	public static T Small<T>(Action<T> setup = null) where T : MonoBehaviour
	{
		Reset();
		Application.RegisterLevel(9, () =>
		{
			GameObject go = new GameObject(typeof(T).Name);
			go.AddComponent<AudioSource>();
			T script = go.AddComponent<T>();
			if (setup != null) setup(script);
			Levels.Wire();
			// The game's scripts that only fill a reference here stay still.
			foreach (GameObject other in PlayerLoop.Objects)
				foreach (MonoBehaviour b in other.GetComponents<MonoBehaviour>())
					if (b != script && b.GetType().Assembly == typeof(T).Assembly) b.enabled = false;
		});
		Application.LoadLevel(9);
		return Find<T>(typeof(T).Name);
	}

	public static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		PlayerLoop.Step(Frame);
		Input.SetKey(key, false);
	}

	public static void Click(string textOrTooltip)
	{
		GUI.Click(textOrTooltip);
		PlayerLoop.Step(Frame);
	}

	public static bool Shows(string text) { return GUI.lastFrame.Exists(c => c.text == text || c.tooltip == text); }

	// The rear (and front) wheel touching the ground.
	public static void Ground()
	{
		Find<collision_play>("RearWheel").SendMessage("OnCollisionEnter", new Collision());
		Find<collision_play>("FrontWheel").SendMessage("OnCollisionEnter", new Collision());
	}
}
