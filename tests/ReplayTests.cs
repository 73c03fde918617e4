/*
 * Records a ride and checks its replay. The live car is hidden while the ghost PlayerRE follows
 * the recording and CamReplay's camera jumps between spots. Also covered are playback pace and
 * slow motion, replaying the saved ride with Return, and viewing other riders.
 */
using UnityEngine;
using Xunit;

public class ReplayTests
{
	// Rides points z = 0, 10, 20, ... one a physics step, then replays them.
	static VarBufferScr Replay(int points = 10)
	{
		// Load resets PlayerPrefs, so each recording starts without an earlier ReplayRide.
		Scene.Load(1);
		Scene.Run(1);
		Car_controller bike = Scene.Find<Car_controller>();
		for (int i = 0; i < points; i++)
		{
			bike.bodyIs1.transform.position = new Vector3(0, 0, 10 * i);
			Scene.Run(1);
		}
		Scene.Click("REPLAY");
		Scene.Run(1);
		return Scene.Find<VarBufferScr>();
	}

	[Fact]
	public void ReplayPlaysTheRideBackWithTheCameraAtTheNearestSpot()
	{
		VarBufferScr buffer = Replay();
		Assert.True(buffer.ReplayMode && buffer.moviemode);
		Assert.False(Scene.Find<Interface>().car1_position.gameObject.activeSelf);
		ScrPlay ghost = Scene.Find<ScrPlay>("PlayerRE");
		CamReplay cam = Scene.Find<CamReplay>();
		Assert.True(ghost.gameObject.activeSelf);
		Scene.Run(2);
		// Two frames in, the camera is at (0, 5, 0). Sixty frames later the ghost has reached the
		// last point, z = 90, and the camera is at z = 100 with ReplayModeCamPlace 2. The right
		// and left arrows then step between these two spots.
		Assert.Equal(new Vector3(0, 5, 0), cam.cameraR.position);
		Scene.Run(60);
		Assert.Equal(90, ghost.transform.position.z);
		Assert.Equal(new Vector3(0, 5, 100), cam.cameraR.position);
		Assert.Equal(2, buffer.ReplayModeCamPlace);
		Scene.Press(KeyCode.RightArrow);
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 5, 0), cam.cameraR.position);
		Scene.Press(KeyCode.LeftArrow);
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 5, 100), cam.cameraR.position);
	}

	[Fact]
	public void ShownCamerasStayShownInTheNextReplay()
	{
		Replay();
		// Camera models start hidden; show cameras turns them on, and they stay on in the replay
		// restarted by Return.
		Renderer model = Scene.Find<CamReplay>().cameraR.renderer;
		Assert.False(model.enabled);
		Scene.Click("MENU");
		Scene.Click("show cameras");
		Assert.True(model.enabled);
		Scene.Press(KeyCode.Return);
		Scene.Run(1);
		Assert.True(Scene.Find<CamReplay>().cameraR.renderer.enabled);
	}

	[Fact]
	public void ReturnReplaysTheSavedRideAgain()
	{
		Replay();
		string saved = PlayerPrefs.GetString("ReplayRide");
		Scene.Press(KeyCode.Return);
		Scene.Run(1);
		Assert.True(Scene.Find<VarBufferScr>().ReplayMode);
		// Replaying again leaves the saved ReplayRide string unchanged; RESTART then leaves replay
		// mode.
		Assert.Equal(saved, PlayerPrefs.GetString("ReplayRide"));
		Scene.Click("RESTART");
		Scene.Run(1);
		Assert.False(Scene.Find<VarBufferScr>().ReplayMode);
	}

	[Fact]
	public void ReplayKeepsTheRecordedPaceAndSlowMotionSlowsIt()
	{
		Replay(100);
		Transform ghost = Scene.Find<ScrPlay>("PlayerRE").transform;
		Scene.Run(30);
		// During playback fixedDeltaTime is 0.01. Recording moved 10 units per 0.02 s frame, and
		// 20 frames of playback cover 200 units, the same 500 units a second. With SlowMo3, time
		// scale 0.25 per the next test, they cover 50.
		Assert.Equal(0.01f, Time.fixedDeltaTime, 4);
		float z = ghost.position.z;
		Scene.Run(20);
		Assert.Equal(z + 200, ghost.position.z, 3);
		Input.SetAxis("SlowMo3", 1);
		Scene.Run(5);
		z = ghost.position.z;
		Scene.Run(20);
		Assert.Equal(z + 50, ghost.position.z, 3);
	}

	[Fact]
	public void SlowMotionKeysSlowTimeAndItComesBack()
	{
		Replay();
		Input.SetAxis("SlowMo1", 1);
		Scene.Run(30);
		// Within 30 frames SlowMo1 brings time scale to 0.05 and fixedDeltaTime to 0.001 and turns
		// MBlurRe off. Released, both return to 1 and 0.01 and the blur comes back.
		Assert.Equal(0.05f, Time.timeScale, 3);
		Assert.Equal(0.001f, Time.fixedDeltaTime, 4);
		Assert.False(Scene.Find<Interface>().MBlurRe.enabled);
		Input.SetAxis("SlowMo1", 0);
		Input.SetAxis("SlowMo3", 1);
		Scene.Run(10);
		Assert.Equal(0.25f, Time.timeScale, 3);
		Input.SetAxis("SlowMo3", 0);
		Scene.Run(30);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.01f, Time.fixedDeltaTime, 4);
		Assert.True(Scene.Find<Interface>().MBlurRe.enabled);
	}

	[Fact]
	public void ViewingAnotherRider()
	{
		VarBufferScr buffer = Replay();
		// The finish is fired by a collider under dropRagdoll. The stats buttons then aim the
		// replay camera's Bike1 at ViewLink[1] or back at PlayerRE.
		Scene.Find<FinishTrigger>().SendMessage("OnTriggerEnter", Scene.Find<dropRagdoll>().GetComponentInChildren<BoxCollider>());
		Scene.Run(1);
		Scene.Click("Press this button to look your stats.");
		Scene.Click("View Player 2 ride");
		Assert.Same(buffer.ViewLink[1], buffer.vbCamReplay.Bike1);
		Assert.Equal(1, buffer.setstop);
		Scene.Click("View your ride ");
		Assert.Same(buffer.PlayerRE.transform, buffer.vbCamReplay.Bike1);
		Assert.False(buffer.moviemode);
		buffer.SetView(3);
		Assert.Same(buffer.ViewLink[3], buffer.VievCamScript.link);
		Assert.Equal(11, buffer.out1);
	}

	[Fact]
	public void ReplayWithNoSavedRideStaysPut()
	{
		Scene.Reset();
		// With ReplayDump set and no ride stored, five frames leave the ghost at the origin and
		// not crashed.
		PlayerPrefs.SetInt("ReplayDump", 1);
		Scene.Load(1, false);
		Scene.Run(5);
		ScrPlay ghost = Scene.Find<ScrPlay>("PlayerRE");
		Assert.Equal(Vector3.zero, ghost.transform.position);
		Assert.False(ghost.crashed1);
	}
}
