// Test helper: loads a level of the example's builders (or a small scene) with the host state reset.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
	public const float Frame = 1 / 60f;

	public static void Reset()
	{
		Input.Reset();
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

	// The rear (and front) wheel touching the ground.
	public static void Ground()
	{
		Find<collision_play>("RearWheel").SendMessage("OnCollisionEnter", new Collision());
		Find<collision_play>("FrontWheel").SendMessage("OnCollisionEnter", new Collision());
	}
}
