/*
 * Checks the sound components against the bike's motion. Wheel, brake, wind, cloth and chain
 * volumes and pitches follow speed and input. It also covers the start sound while pedalling, wind
 * from movement and from speed, and impact, grass and music sounds. Riding() returns the grounded
 * frame body the tests move.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	static Rigidbody Riding()
	{
		Scene.Load(1);
		Scene.Ground();
		return Scene.Find<Car_controller>().bodyIs1;
	}

	[Fact]
	public void BikeAndWindSoundsFollowSpeedAndInput()
	{
		Rigidbody frame = Riding();
		AudioSource[] sounds = { Scene.Find<whell1sound>().audio, Scene.Find<whell_backsound>().audio, Scene.Find<bigwind>().audio,
			Scene.Find<bigwind3>().audio, Scene.Find<clothwind>().audio, Scene.Find<brake>().audio, Scene.Find<bigwind2>("Chain").audio };
		// At rest for 60 frames every source is silent. Moving the frame 0.5 per frame at velocity
		// 50 with the brake held lifts each above 0, with clothwind at 0.25.
		Scene.Run(60);
		Assert.All(sounds, s => Assert.Equal(0, s.volume));
		frame.velocity = new Vector3(0, 0, 50);
		Input.SetAxis("BRAKE", 1);
		for (int i = 0; i < 60; i++)
		{
			frame.transform.position += new Vector3(0, 0, 0.5f);
			Scene.Run(1);
		}
		Assert.All(sounds, s => Assert.True(s.volume > 0, s.name));
		Assert.Equal(0.25f, Scene.Find<clothwind>().audio.volume, 3);
		// UpArrow does not start whell_start at speed 50, but does once the speed drops to 10.
		Input.SetKey(KeyCode.UpArrow, true);
		Scene.Run(1);
		Assert.False(Scene.Find<whell_start>().audio.isPlaying);
		frame.velocity = new Vector3(0, 0, 10);
		Scene.Run(1);
		Assert.True(Scene.Find<whell_start>().audio.isPlaying);
	}

	[Fact]
	public void WheelSoundFadesOffTheGroundAndBrakeSquealIsCappedBySpeed()
	{
		Rigidbody frame = Riding();
		whell1sound wheel = Scene.Find<whell1sound>();
		frame.velocity = new Vector3(0, 0, 100);
		Scene.Run(30);
		// At speed 100 the wheel plays at volume 0.08 and pitch 1.2; two frames after the rear
		// wheel leaves the ground it is silent.
		Assert.Equal(0.08f, wheel.audio.volume, 3);
		Assert.Equal(1.2f, wheel.audio.pitch, 3);
		Scene.Find<collision_play>("RearWheel").SendMessage("OnCollisionExit", new Collision());
		Scene.Run(2);
		Assert.Equal(0, wheel.audio.volume, 3);

		brake squeal = Scene.Find<brake>();
		frame.velocity = new Vector3(0, 0, 25);
		Input.SetAxis("BRAKE", 1);
		Scene.Run(60);
		// At 25 with the brake held the squeal is at volume 0.5 and pitch 1; spinning the wheel at
		// 20 about x lowers the volume to 0.45.
		Assert.Equal(0.5f, squeal.audio.volume, 3);
		Assert.Equal(1, squeal.audio.pitch, 3);
		squeal.whellbody.angularVelocity = new Vector3(20, 0, 0);
		Scene.Run(1);
		Assert.Equal(0.45f, squeal.audio.volume, 3);
	}

	[Fact]
	public void StartSoundLoopsWhilePedallingSlowlyAndStopsOnSpaceAndAboveThirty()
	{
		Rigidbody frame = Riding();
		whell_start start = Scene.Find<whell_start>();
		Input.SetKey(KeyCode.UpArrow, true);
		Scene.Run(1);
		Assert.True(start.audio.isPlaying);
		for (int i = 0; i < 200; i++)
		{
			Scene.Run(1);
			// Over 200 frames (4 s) of holding UpArrow, playback time stays within 0 to 3 and,
			// from frame 100 on, within 2 to 3. Space stops it, and so does a speed of 31.
			Assert.InRange(start.audio.time, i < 100 ? 0 : 2, 3);
		}
		Assert.True(start.audio.isPlaying);
		Input.SetKey(KeyCode.Space, true);
		Scene.Run(1);
		Assert.False(start.audio.isPlaying);
		Input.SetKey(KeyCode.Space, false);
		frame.velocity = new Vector3(0, 0, 31);
		Scene.Run(1);
		Assert.False(start.audio.isPlaying);
	}

	[Fact]
	public void WindFromMovementAndFromSpeed()
	{
		Rigidbody frame = Riding();
		bigwind2 chain = Scene.Find<bigwind2>("Chain");
		Scene.Run(60);
		frame.transform.position += new Vector3(0, 0, 0.5f);
		Scene.Run(1);
		// A 0.5 step in one frame sets the chain pitch to 2.5 times its unic1 value.
		Assert.Equal(2.5f * chain.unic1, chain.audio.pitch, 3);
		bigwind2 gravel = Scene.Find<bigwind2>("Gravel");
		frame.transform.position += new Vector3(0, 0, 0.5f);
		Scene.Run(1);
		// Gravel stays silent until the playWRot_FX trigger has seen the board.
		Assert.Equal(0, gravel.audio.volume);
		Scene.Find<playWRot_FX>().SendMessage("OnTriggerEnter", Scene.Board());
		frame.transform.position += new Vector3(0, 0, 0.5f);
		Scene.Run(1);
		Assert.True(gravel.audio.volume > 0);

		bigwind big = Scene.Find<bigwind>();
		frame.velocity = new Vector3(0, 0, 100);
		Scene.Run(1);
		// Forward speed 100 plays the big wind at 0.707; turning the frame 90 degrees about y
		// drops it to 0.
		Assert.Equal(0.707f, big.audio.volume, 3);
		Assert.True(big.audio.isPlaying);
		frame.transform.rotation = Quaternion.Euler(0, 90, 0);
		Scene.Run(1);
		Assert.Equal(0, big.audio.volume, 3);
		whell_backsound back = Scene.Find<whell_backsound>();
		back.whellbody.angularVelocity = new Vector3(200, 0, 0);
		Scene.Run(1);
		// A rear wheel spin of 200 about x gives volume 0.5 and pitch 9.15.
		Assert.Equal(0.5f, back.audio.volume, 3);
		Assert.Equal(9.15f, back.audio.pitch, 3);
	}

	[Fact]
	public void ImpactSoundsAndMusic()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("DynamicO", 1);
		PlayerPrefs.SetInt("EnabledMusic", 1);
		Scene.Load(1, false);
		Stone_collision stone = Scene.Find<Stone_collision>("Stone 1");
		stone.rigidbody.velocity = new Vector3(0, 0, 10);
		Scene.Run(40);
		// An impact force sum of (0, 40, 0) plays the stone at 0.8, while a collision with no
		// force stays silent.
		stone.SendMessage("OnCollisionStay", new Collision { impactForceSum = new Vector3(0, 40, 0) });
		Assert.True(stone.audio.isPlaying);
		Assert.Equal(0.8f, stone.audio.volume, 3);
		stone.audio.Stop();
		stone.SendMessage("OnCollisionStay", new Collision());
		Assert.False(stone.audio.isPlaying);

		minicollision mini = Scene.Find<minicollision>();
		Collider tree = new GameObject("Tree").AddComponent<BoxCollider>();
		// The mini sound plays only for colliders tagged TR, and once per entry: a repeated enter
		// without an exit stays silent.
		mini.SendMessage("OnTriggerEnter", tree);
		Assert.False(mini.audio.isPlaying);
		tree.tag = "TR";
		mini.SendMessage("OnTriggerEnter", tree);
		Assert.True(mini.audio.isPlaying);
		mini.audio.Stop();
		mini.SendMessage("OnTriggerEnter", tree);
		Assert.False(mini.audio.isPlaying);
		mini.SendMessage("OnTriggerExit", tree);
		mini.SendMessage("OnTriggerEnter", tree);
		Assert.True(mini.audio.isPlaying);

		fall thud = Scene.Find<fall>();
		thud.SendMessage("OnTriggerEnter", tree);
		Assert.True(thud.audio.isPlaying);

		grasszone grass = Scene.Find<grasszone>();
		Rigidbody wheel = Scene.Find<Car_controller>().bodyIs4;
		wheel.velocity = new Vector3(0, 0, 25);
		// A wheel moving at 25 in the grass zone sets the grass volume to 0.5.
		grass.SendMessage("OnTriggerStay", wheel.collider);
		Assert.Equal(0.5f, grass.audio.volume, 3);

		DnB music = Scene.Find<DnB>();
		Scene.Run(60);
		Assert.True(music.audio.isPlaying);
		// With EnabledMusic set, music plays at 0.25. The music on button mutes it, stores 0 and
		// changes its label to music off.
		Assert.Equal(0.25f, music.audio.volume, 3);
		Scene.Click("music on");
		Scene.Run(1);
		Assert.Equal(0, music.audio.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("EnabledMusic"));
		Assert.True(Scene.Shows("music off"));
	}
}
