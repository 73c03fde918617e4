// The start: plays Unity's part for a short scripted run. It loads the logo scene, steps frames
// until the logo hands over to the ride level, rides a little through the Input stand-in, and
// prints the screen (each GUI control drawn) and the main state at a few points.
using System;
using UnityEngine;

public static class Program
{
	const float Frame = 1 / 60f;

	static void Print(string title)
	{
		VarBufferScr buffer = Levels.Find<VarBufferScr>();
		Console.WriteLine("== " + title + " (level " + Application.loadedLevel + ")");
		foreach (GUIControl c in GUI.lastFrame) Console.WriteLine("  " + c);
		if (buffer)
			Console.WriteLine("  speed " + Levels.Find<TextMesh>("VeloText").text + ", finishtrig " + buffer.finishtrig
				+ ", difficulty " + buffer.difficulty1 + ", score " + buffer.scorex1);
	}

	static Collider Board() { return Levels.Find<BoxCollider>("Cube_board"); }

	public static int Main()
	{
		Levels.Register();
		Application.LoadLevel(0);
		PlayerLoop.Run(10, Frame);
		Print("logo scene");
		for (int i = 0; i < 2000 && Application.loadedLevel == 0; i++) PlayerLoop.Step(Frame);

		// Ride: pedal on the ground with some speed, steer, then brake.
		Car_controller bike = Levels.Find<Car_controller>();
		Levels.Find<collision_play>("RearWheel").SendMessage("OnCollisionEnter", new Collision());
		Levels.Find<collision_play>("FrontWheel").SendMessage("OnCollisionEnter", new Collision());
		Input.SetAxis("FORWARD", 1);
		bike.bodyIs1.velocity = new Vector3(0, 0, 20);
		PlayerLoop.Run(30, Frame);
		Print("ride level HUD");
		Input.SetAxis("FORWARD", 0);
		Input.SetAxis("LEFT", 1);
		PlayerLoop.Run(20, Frame);
		Input.SetAxis("LEFT", 0);
		Input.SetAxis("BRAKE", 1);
		PlayerLoop.Run(20, Frame);
		Input.SetAxis("BRAKE", 0);

		// Along the route and over the finish line.
		Levels.Find<path_score>("PathScore 1").SendMessage("OnTriggerEnter", Board());
		Levels.Find<path_score>("PathScore 2").SendMessage("OnTriggerEnter", Board());
		PlayerLoop.Run(200, Frame);
		Levels.Find<FinishTrigger>().SendMessage("OnTriggerEnter", Board());
		Input.SetKey(KeyCode.Tab, true);
		PlayerLoop.Step(Frame);
		Input.SetKey(KeyCode.Tab, false);
		PlayerLoop.Run(5, Frame);
		Print("finish");
		GUI.Click("Press this button to look your stats.");
		PlayerLoop.Run(2, Frame);
		Print("stats");
		return 0;
	}
}
