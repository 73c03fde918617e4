// The start: plays Unity's part for a short scripted run. It loads the logo scene, steps frames
// until the logo hands over to the ride level, rides a little through the Input stand-in, and
// prints the screen (each GUI control drawn) and the main state at a few points. With the score
// server stand-in running and http_proxy pointing at it, the stats screen talks to it.
using System;
using System.Threading;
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

	// Frames in real time, so the score server's answers can arrive.
	static void Wait()
	{
		for (int i = 0; i < 50; i++) { PlayerLoop.Step(Frame); Thread.Sleep(10); }
	}

	// Types into the name and password fields the score screen showed last frame.
	public static void Type(string name, string password)
	{
		GUIControl[] fields = GUI.lastFrame.FindAll(c => c.kind == "TextField").ToArray();
		GUI.Queue(fields[0].text, name);
		GUI.Queue(fields[1].text, password);
		PlayerLoop.Step(Frame);
	}

	static void Online(string button, string name, string password)
	{
		PlayerLoop.Step(Frame);
		Type(name, password);
		GUI.Click(button);
		Wait();
		Print(button + " as " + name + " with password " + password);
	}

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
		bike.bodyIs1.transform.position += new Vector3(0, 0, 90);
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
		Wait();
		Print("stats");

		// Online scores: an unknown player, a new one, a wrong and a right password, a score. Each
		// run has a rider of its own, since the server keeps the riders of earlier runs.
		string rider = "rider" + DateTime.Now.Ticks;
		Online("Login", rider, "secret");
		Online("Register", rider, "secret");
		GUI.Click("Publish");
		Wait();
		Print("published");
		Levels.Find<VarBufferScr>().LogedIn = false;
		Online("Login", rider, "wrong");
		Online("Login", rider, "secret");

		// Replay: REPLAY reloads the level playing the ride back; the camera takes the spot nearest
		// the replayed rider.
		Input.SetKey(KeyCode.Tab, true);
		PlayerLoop.Step(Frame);
		Input.SetKey(KeyCode.Tab, false);
		GUI.Click("REPLAY");
		PlayerLoop.Run(120, Frame);
		Print("replay");
		Console.WriteLine("  rider at " + Levels.Find<ScrPlay>("PlayerRE").transform.position
			+ ", camera at " + Levels.Find<CamReplay>().cameraR.position);
		return 0;
	}
}
