using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void BikeAndWindSoundsFollowSpeedAndInput()
	{
		whell1sound wheel = Scene.Small<whell1sound>();
		wheel.cp_grcollider.gr = 1;
		wheel.carbody.velocity = new Vector3(0, 0, 100);
		Scene.Run(30);
		Assert.Equal(0.08f, wheel.audio.volume, 3);
		Assert.Equal(1.2f, wheel.audio.pitch, 3);
		wheel.cp_grcollider.gr = 0;
		Scene.Run(2);
		Assert.Equal(0, wheel.audio.volume, 3);

		brake squeal = Scene.Small<brake>();
		squeal.car.velocity = new Vector3(0, 0, 25);
		Input.SetAxis("BRAKE", 1);
		Scene.Run(10);
		Assert.Equal(0.5f, squeal.audio.volume, 3);
		Assert.Equal(1, squeal.audio.pitch, 3);
		squeal.whellbody.angularVelocity = new Vector3(20, 0, 0);
		Scene.Run(1);
		Assert.Equal(0.45f, squeal.audio.volume, 3);

		bigwind3 wind = Scene.Small<bigwind3>();
		wind.carbody.velocity = new Vector3(0, 0, 10);
		Scene.Run(40);
		Assert.Equal(0, wind.audio.volume);
		Scene.Run(20);
		Assert.Equal(1, wind.audio.volume);
	}

	[Fact]
	public void StartSoundPlaysWhilePedallingSlowly()
	{
		whell_start start = Scene.Small<whell_start>();
		start.GetComponent<AudioSource>().clip = new AudioClip("pedal", 5);
		Input.SetKey(KeyCode.UpArrow, true);
		Scene.Run(1);
		Assert.True(start.audio.isPlaying);
		Input.SetKey(KeyCode.Space, true);
		Scene.Run(1);
		Assert.False(start.audio.isPlaying);
		Input.SetKey(KeyCode.Space, false);
		start.carbody.velocity = new Vector3(0, 0, 31);
		Scene.Run(1);
		Assert.False(start.audio.isPlaying);
	}

	[Fact]
	public void WindFromMovementAndFromSpeed()
	{
		bigwind2 chain = Scene.Small<bigwind2>();
		chain.chain = true;
		Scene.Run(60);
		chain.transform.position += new Vector3(0, 0, 0.5f);
		Scene.Run(1);
		Assert.Equal(2.5f * chain.unic1, chain.audio.pitch, 3);
		chain.gravel = true;
		Scene.Run(1);
		Assert.Equal(0, chain.audio.volume);

		clothwind cloth = Scene.Small<clothwind>();
		cloth.carbody.velocity = new Vector3(0, 0, 50);
		Scene.Run(1);
		Assert.Equal(0.25f, cloth.audio.volume, 3);
		bigwind big = Scene.Small<bigwind>();
		big.carbody.velocity = new Vector3(0, 0, 100);
		Scene.Run(1);
		Assert.Equal(0.707f, big.audio.volume, 3);
		big.carbody.transform.rotation = Quaternion.Euler(0, 90, 0);
		Scene.Run(1);
		Assert.Equal(0, big.audio.volume, 3);
		whell_backsound back = Scene.Small<whell_backsound>();
		back.volume1 = 1;
		back.carbody.velocity = new Vector3(0, 0, 100);
		back.whellbody.angularVelocity = new Vector3(200, 0, 0);
		Scene.Run(1);
		Assert.Equal(0.5f, back.audio.volume, 3);
		Assert.Equal(9.15f, back.audio.pitch, 3);
	}

	[Fact]
	public void ImpactSoundsAndMusic()
	{
		Stone_collision stone = Scene.Small<Stone_collision>();
		stone.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 150);
		Scene.Run(40);
		stone.SendMessage("OnCollisionStay", new Collision { impactForceSum = new Vector3(0, 1000, 0) });
		Assert.True(stone.audio.isPlaying);
		Assert.Equal(1, stone.audio.volume, 3);
		stone.audio.Stop();
		stone.SendMessage("OnCollisionStay", new Collision());
		Assert.False(stone.audio.isPlaying);

		minicollision mini = Scene.Small<minicollision>();
		Collider tree = new GameObject("Tree").AddComponent<BoxCollider>();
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

		fall thud = Scene.Small<fall>();
		thud.SendMessage("OnTriggerEnter", tree);
		Assert.True(thud.audio.isPlaying);

		grasszone grass = Scene.Small<grasszone>();
		Collider bike = new GameObject("Bike").AddComponent<BoxCollider>();
		bike.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 25);
		grass.SendMessage("OnTriggerStay", bike);
		Assert.Equal(0.5f, grass.audio.volume, 3);

		DnB music = Scene.Small<DnB>();
		PlayerPrefs.SetInt("EnabledMusic", 1);
		Scene.Run(100);
		Assert.Equal(0.25f, music.audio.volume, 3);
		Scene.Click("music on");
		Scene.Run(1);
		Assert.Equal(0, music.audio.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("EnabledMusic"));
		Assert.True(Scene.Shows("music off"));
	}
}
