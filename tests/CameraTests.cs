/*
 * Checks the camera scripts by building a scene through Scene, either level 1 or Scene.Small for a
 * single script type. Each test then sets input axes and transforms directly, advances frames with
 * Scene.Run, and asserts positions, fields of view, shake values and focus values. Riding loads
 * level 1 and runs one frame before handing back bodyIs1, so the tests move a body whose scripts
 * have already had a frame.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	static Rigidbody Riding()
	{
		Scene.Load(1);
		Scene.Run(1);
		return Scene.Find<Car_controller>().bodyIs1;
	}

	[Fact]
	public void CamerasFollowTheRiderAndZoomOnTheWheel()
	{
		Rigidbody frame = Riding();
		frame.transform.position = new Vector3(10, 10, 0);
		Input.SetAxis("Mouse ScrollWheel", -1);
		Scene.Run(100);
		CamSmooth smooth = Scene.Find<CamSmooth>();
		// 45 × sin 5° ≈ 3.92, so the expected x is about 6.08. With a precision of 1, xUnit rounds
		// both values to one decimal, 6.1.
		Assert.Equal(10 - 45 * Mathf.Sin(5 * Mathf.Deg2Rad), smooth.transform.position.x, 1);
		Assert.Equal(15, smooth.transform.position.y, 3);
		foreach (Transform cam in new[] { smooth.transform, Scene.Find<lookAt_maincam>().transform })
			Assert.True(Vector3.Dot(cam.forward, (frame.transform.position - cam.position).normalized) > 0.999f, cam.name);
		lookAt zoom = Scene.Find<lookAt>();
		Assert.Equal(70, zoom.aaa.fieldOfView);
		Assert.True(Scene.Find<MouseWhell>().transform.localPosition.z < -100);
		Input.SetAxis("Mouse ScrollWheel", 1);
		Scene.Run(100);
		Assert.Equal(10, zoom.aaa.fieldOfView);

		Scene.Find<Car_controller>().bodyIs3.transform.localPosition = new Vector3(4, 0.3f, 4);
		Scene.Run(1);
		// Only the height of the offset set on bodyIs3 is expected to reach the fork: (4, 0.3, 4)
		// gives (0, 0.3, 0).
		Assert.Equal(new Vector3(0, 0.3f, 0), Scene.Find<Fake_fork>().transform.localPosition);
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		buffer.SetView(1);
		Scene.Run(1);
		Assert.Equal(frame.transform.position, buffer.VievCamScript.transform.position);
	}

	[Fact]
	public void ShakeGrowsWithSpeedInBands()
	{
		Rigidbody frame = Riding();
		cam_shke shake = Scene.Find<cam_shke>();
		frame.velocity = new Vector3(0, 0, 20);
		Scene.Run(5);
		Assert.Equal(1.4f, shake.shake1);
		frame.velocity = new Vector3(0, 0, 65);
		Scene.Run(100);
		Assert.Equal(2.8f, shake.shake1);
		Assert.Equal(0.65f, shake.shake_intensity, 3);

		cam_shke2 shake2 = Scene.Find<cam_shke2>();
		shake2.par1.position += new Vector3(0, 0, 2.5f);
		Scene.Run(1);
		Assert.Equal(0.02f, shake2.shake_intensity, 4);
		Scene.Run(1);
		// The value 0.02 from the 2.5 move lasts one frame, and the next frame without a move
		// brings it back to 0.
		Assert.Equal(0, shake2.shake_intensity);
	}

	[Fact]
	public void ScrollZoomStopsAtWhatItHits()
	{
		MouseWhell wheel = Scene.Small<MouseWhell>();
		wheel.transform.parent = wheel.Root;
		wheel.TargetPos = new Vector3(0, 0, -30);
		wheel.transform.localPosition = new Vector3(0, 0, -30);
		Input.SetAxis("Mouse ScrollWheel", -1);
		Scene.Run(10);
		Assert.True(wheel.TargetPos.z < -30);
		Input.SetAxis("Mouse ScrollWheel", 0);
		// TargetPos, move1 and the local position are reset, so only the wall added next decides
		// where the zoom stops.
		wheel.TargetPos = new Vector3(0, 0, -30);
		wheel.move1 = 0;
		wheel.transform.localPosition = new Vector3(0, 0, -30);
		BoxCollider wall = new GameObject("Wall").AddComponent<BoxCollider>();
		wall.transform.position = new Vector3(0, 0, -20);
		Scene.Run(1);
		// Physics.Raycast treats the wall as a unit box centred at z = -20, so its face toward the
		// origin is at -19.5. The test expects -19.5 + 6 = -13.5.
		Assert.Equal(-19.5f + 6, wheel.transform.localPosition.z, 3);
	}

	[Fact]
	public void FocusFollowsWhatTheCameraLooksAt()
	{
		Focus1 focus = Scene.Small<Focus1>();
		BoxCollider wall = new GameObject("Wall").AddComponent<BoxCollider>();
		// A unit box centred at 10.5 has its near face at z = 10, the same point FocusObj is moved
		// to.
		wall.transform.position = new Vector3(0, 0, 10.5f);
		focus.FocusObj.position = new Vector3(0, 0, 10);
		Scene.Run(10);
		Assert.Equal(0.8f, focus.distance, 3);
		Assert.Equal(0.64f, focus.dofLeft.focalSize, 3);
		wall.transform.position = new Vector3(0, 0, 40);
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 0, 15), focus.pos1);

		Focus1RE replayFocus = Scene.Small<Focus1RE>();
		replayFocus.FocusObj.position = new Vector3(0, 0, 5);
		Scene.Run(1);
		Assert.Equal(0.16f, replayFocus.dofRight.focalSize, 3);
	}
}
