/*
 * Drives the walking part of the game with scripted input and checks the results. Walking resets
 * and loads the scene with the PlayerPrefs key set, lets it run, then dismounts through
 * GetOffOrOn, and every test starts from the controller it returns. An axis or key stays set until
 * the test sets it back, so each press is paired with a release.
 */
using UnityEngine;
using Xunit;

public class WalkTests
{
	/// <summary>
	/// Holds the mount axis for two runs and then releases it for one, so the same call dismounts
	/// when riding and mounts when standing near the bike.
	/// </summary>
	public static void GetOffOrOn()
	{
		Input.SetAxis("Get Off and Get Into The Bike", 1);
		Scene.Run(2);
		Input.SetAxis("Get Off and Get Into The Bike", 0);
		Scene.Run(1);
	}

	// Walking, with the loose stones in play.
	public static CharacterController Walking()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("DynamicO", 1);
		Scene.Load(1, false);
		Scene.Run(3);
		GetOffOrOn();
		return Scene.Find<CharacterController>("FPSController");
	}

	[Fact]
	public void GetOffWalkAndGetOnAgain()
	{
		CharacterController fps = Walking();
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		Car_controller bike = Scene.Find<Car_controller>();
		Assert.True(buffer.walk);
		Assert.True(fps.gameObject.activeSelf);
		// Dismounting puts the walker at the bike body plus (3, 3, 0).
		Assert.Equal(bike.bodyIs1.transform.position + new Vector3(3, 3, 0), fps.transform.position);
		Input.SetAxis("walk forward and backward", 1);
		Scene.Run(10);
		Input.SetAxis("walk forward and backward", 0);
		Assert.True(fps.audio.isPlaying);
		Assert.True(fps.transform.position.x > bike.bodyIs1.transform.position.x + 3);
		float z = fps.transform.position.z;
		Input.SetKey(KeyCode.B, true);
		Scene.Run(1);
		Input.SetKey(KeyCode.B, false);
		// One run with B held moves the walker exactly one unit along z, checked to three places.
		Assert.Equal(z + 1, fps.transform.position.z, 3);
		fps.transform.position = bike.bodyIs1.transform.position + new Vector3(3, 3, 0);
		GetOffOrOn();
		Assert.False(buffer.walk);
		Assert.False(fps.gameObject.activeSelf);
	}

	[Fact]
	public void MountingOnlyWithinFiveUnits()
	{
		CharacterController fps = Walking();
		// An offset of exactly 5 is already too far, so the toggle leaves the walker on foot.
		fps.transform.position = Scene.Find<Car_controller>().bodyIs1.transform.position + new Vector3(5, 0, 0);
		GetOffOrOn();
		Assert.True(Scene.Find<VarBufferScr>().walk);
	}

	[Fact]
	public void TabAndEscapeFreeAndHoldTheMouseLook()
	{
		CharacterController fps = Walking();
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		Input.SetAxis("Mouse X", 1);
		Scene.Run(2);
		// Two runs with Mouse X at 1 give a yaw of 30.
		Assert.Equal(30, fps.transform.eulerAngles.y, 3);
		Scene.Press(KeyCode.Tab);
		Assert.False(buffer.CLock);
		float turned = fps.transform.eulerAngles.y;
		Scene.Run(2);
		Assert.Equal(turned, fps.transform.eulerAngles.y, 3);
		Scene.Press(KeyCode.Tab);
		Assert.True(buffer.CLock);
		Scene.Press(KeyCode.Escape);
		Assert.False(buffer.CLock);
		Input.SetAxis("Mouse X", 0);
		Input.SetAxis("Mouse Y", 10);
		Scene.Press(KeyCode.Tab);
		Scene.Run(1);
		// Pitch is read back in Unity's 0 to 360 range, and one run with Mouse Y at 10 lands on
		// 300.
		Assert.Equal(300, Scene.Find<MouseLook>("FPSCamera").transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void CrosshairShowsALooseBodyInReachAndCarriesIt()
	{
		CharacterController fps = Walking();
		// An 8-wide crosshair is drawn with nothing in reach, and it widens to 24 over a loose
		// body.
		Assert.True(Scene.Shows("") && GUI.lastFrame.Exists(c => c.rect.width == 8));
		Rigidbody stone = Scene.Find<Rigidbody>("Stone 1");
		stone.transform.position = fps.transform.position + new Vector3(0, 1, 3);
		Scene.Run(1);
		Assert.True(Scene.Find<DragRigidbody2>().OnObject);
		Assert.Contains(GUI.lastFrame, c => c.rect.width == 24);
		Input.SetMouseButton(0, true);
		Scene.Run(1);
		fps.transform.position += new Vector3(0, 0, 2);
		Scene.Run(1);
		// After the walker steps 2 units forward, the held stone follows and sits 2.5 ahead on z.
		Assert.Equal(fps.transform.position.z + 2.5f, stone.transform.position.z, 3);
		stone.isKinematic = true;
		Scene.Run(1);
		// A kinematic body is dropped even while the button stays down.
		Assert.False(Scene.Find<DragRigidbody2>().OnObject);
		stone.isKinematic = false;
		stone.transform.position = fps.transform.position + new Vector3(0, 1, 6);
		Input.SetMouseButton(0, false);
		Scene.Run(1);
		// At 6 units ahead the stone is out of reach, so nothing is hovered.
		Assert.False(Scene.Find<DragRigidbody2>().OnObject);
	}

	[Fact]
	public void FootStepsSoundWhileWalkingOrRunningOnTheGround()
	{
		CharacterController body = Walking();
		foot_steps steps = body.GetComponent<foot_steps>();
		body.velocity = new Vector3(0, 0, 6);
		steps.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
		Assert.True(steps.audio.isPlaying);
		Assert.InRange(steps.audio.volume, 0.07f, 0.2f);
		steps.audio.Stop();
		steps.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
		Assert.False(steps.audio.isPlaying);
		Scene.Run(25);
		body.velocity = new Vector3(0, 0, 7.5f);
		steps.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
		// After 25 runs a speed of 7.5 still starts no sound, while 6 and 9 do, and 9 is allowed a
		// louder volume.
		Assert.False(steps.audio.isPlaying);
		body.velocity = new Vector3(0, 0, 9);
		steps.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
		Assert.InRange(steps.audio.volume, 0.17f, 0.4f);
	}
}
