/*
 * Checks on-screen messages and scripted scenes: the wingsuit and warning triggers, the rider's
 * random speech, the logo level handing over to level 1, the exit level's fade, and Escape leaving
 * for level 2.
 */
using UnityEngine;
using Xunit;

public class MessageTests
{
	[Fact]
	public void WingsuitWarningAndRiderMessages()
	{
		Scene.Load(1);
		Scene.Run(1);
		Wingsuit suit = Scene.Find<Wingsuit>();
		suit.bodyIs1.velocity = new Vector3(0, 0, 50);
		suit.SendMessage("OnTriggerEnter", Scene.Board());
		Scene.Run(1);
		Assert.True(Scene.Shows("WINGSUIT!!!"));
		Collider tree = System.Array.Find(suit.gameObject.GetComponents<BoxCollider>(), c => !c.isTrigger);
		tree.SendMessage("OnCollisionEnter", new Collision());
		Scene.Run(1);
		// The first non-trigger box collider on the suit serves as the tree; hitting it shows the
		// suit's bingo text.
		Assert.True(Scene.Shows(suit.bingo));
		// show3 is cleared so the suit can show a message again; at speed 80, with the main camera
		// 14 units ahead, the proximity text reads 10m.
		suit.show3 = false;
		suit.bodyIs1.velocity = new Vector3(0, 0, 80);
		Camera.main.transform.position = suit.transform.position + new Vector3(0, 0, 14);
		suit.SendMessage("OnTriggerEnter", Scene.Board());
		Scene.Run(1);
		Assert.True(Scene.Shows("YOU MAD. Proximity: 10m"));

		WARNING warning = Scene.Find<WARNING>();
		// The warning ignores the camera collider and answers only the board.
		warning.SendMessage("OnTriggerEnter", Scene.Find<BoxCollider>("CameraCollider"));
		Scene.Run(1);
		Assert.False(Scene.Shows("DON'T DO it, Man!"));
		warning.SendMessage("OnTriggerEnter", Scene.Board());
		Scene.Run(1);
		Assert.True(Scene.Shows("DON'T DO it, Man!"));

		TextMesh say = Scene.Find<Biker_Say>().GetComponent<TextMesh>();
		Assert.Equal("", say.text);
		// 2000 frames are 40 s; by then the empty text holds one of the five lines, and cam_dirt1
		// has started somewhere in 0 to 4.
		Scene.Run(2000);
		Assert.Contains(say.text, new[] { "Hello", "Ok, now Jump!", "Don't tell anyone\n about me",
			"Hey, man! \nWhere my bike?\nPlease leave me your \nand jump:)", "Hi, my name's \nArnold and I Need \nYour Motorcycle" });
		Assert.InRange(Scene.Find<AnimRandomStart>().animation["cam_dirt1"].time, 0, 4);
	}

	[Fact]
	public void LogoPlaysAndHandsOverToTheRideAndExitFadesItsLogo()
	{
		Scene.Load(0);
		Scene.Run(200);
		Assert.Contains(GUI.lastFrame, c => c.kind == "Texture");
		// LogoPart5 has not started by frame 200 (4 s) and starts on frame 201 with the scene
		// audio; 200 more frames load level 1.
		Assert.Null(Scene.Find<Animation>("LogoPart5").playing);
		Scene.Run(1);
		Assert.Equal("default", Scene.Find<Animation>("LogoPart5").playing);
		Assert.True(Scene.Find<Logo_scene>().audio.isPlaying);
		Scene.Run(200);
		Assert.Equal(1, Application.loadedLevel);

		Scene.Load(0);
		Scene.Run(100);
		// Space is ignored after 100 frames but loads level 1 once 202 frames have passed.
		Scene.Press(KeyCode.Space);
		Assert.Equal(0, Application.loadedLevel);
		Scene.Run(101);
		Scene.Press(KeyCode.Space);
		Assert.Equal(1, Application.loadedLevel);

		// isEditor is set back to false in finally so the remaining tests run without it.
		Application.isEditor = true;
		try
		{
			Scene.Load(2);
			Scene.Run(1);
			Assert.True(Scene.Find<Exit>().audio.isPlaying);
			// The exit logo starts at alpha 0.03 after one frame; within 40 frames of Escape it is
			// fully opaque while level 2 stays loaded.
			Assert.Equal(0.03f, GUI.lastFrame.Find(c => c.kind == "Texture").color.a, 3);
			Scene.Press(KeyCode.Escape);
			Scene.Run(40);
			Assert.Equal(1, GUI.lastFrame.Find(c => c.kind == "Texture").color.a);
			Assert.Equal(2, Application.loadedLevel);
		}
		finally { Application.isEditor = false; }
	}

	[Fact]
	public void EscapeWithTheLookFreedLeavesForTheExitScene()
	{
		Application.isEditor = true;
		try
		{
			Scene.Load(1);
			Scene.Run(1);
			Scene.Press(KeyCode.Tab);
			Scene.Press(KeyCode.Escape);
			Scene.Run(1);
			Assert.Equal(1, Application.loadedLevel);
			// With the look freed by Tab, the in-editor Escape keeps level 1. The Escape pressed
			// with isEditor false loads level 2 on the following frame.
			Application.isEditor = false;
			Scene.Press(KeyCode.Escape);
			Application.isEditor = true;
			Scene.Run(1);
			Assert.Equal(2, Application.loadedLevel);
		}
		finally { Application.isEditor = false; }
	}
}
