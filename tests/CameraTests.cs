using UnityEngine;
using Xunit;

public class CameraTests
{
	[Fact]
	public void CamerasFollowTheirTargetsAndZoomOnTheWheel()
	{
		CamSmooth smooth = Scene.Small<CamSmooth>();
		smooth.target.position = new Vector3(10, 0, 0);
		Scene.Run(100);
		Assert.Equal(10 - 45 * Mathf.Sin(5 * Mathf.Deg2Rad), smooth.transform.position.x, 1);
		Assert.Equal(5, smooth.transform.position.y, 3);
		Assert.True(Vector3.Dot(smooth.transform.forward, (smooth.target.position - smooth.transform.position).normalized) > 0.999f);

		lookAt zoom = Scene.Small<lookAt>();
		Input.SetAxis("Mouse ScrollWheel", -1);
		zoom.target.position = Vector3.forward;
		Scene.Run(30);
		Assert.Equal(70, zoom.aaa.fieldOfView);
		Input.SetAxis("Mouse ScrollWheel", 1);
		Scene.Run(100);
		Assert.Equal(10, zoom.aaa.fieldOfView);

		lookAt_maincam main = Scene.Small<lookAt_maincam>();
		main.target.position = new Vector3(10, 0, 0);
		Scene.Run(30);
		Assert.Equal(90, main.transform.eulerAngles.y, 1);

		lookAt_smooth follow = Scene.Small<lookAt_smooth>();
		follow.link.position = new Vector3(1, 2, 3);
		Scene.Run(1);
		Assert.Equal(new Vector3(1, 2, 3), follow.transform.position);

		Fake_fork fork = Scene.Small<Fake_fork>();
		fork.true_fork.localPosition = new Vector3(4, 0.3f, 4);
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 0.3f, 0), fork.transform.localPosition);
	}

	[Fact]
	public void ShakeGrowsWithSpeedInBands()
	{
		cam_shke shake = Scene.Small<cam_shke>();
		shake.bodyis1.velocity = new Vector3(0, 0, 20);
		Scene.Run(5);
		Assert.Equal(Quaternion.identity, shake.transform.rotation);
		Assert.Equal(1.4f, shake.shake1);
		shake.bodyis1.velocity = new Vector3(0, 0, 65);
		Scene.Run(100);
		Assert.Equal(2.8f, shake.shake1);
		Assert.Equal(0.65f, shake.shake_intensity, 3);
		Assert.NotEqual(0, shake.transform.rotation.x);

		cam_shke2 shake2 = Scene.Small<cam_shke2>();
		Scene.Run(2);
		shake2.transform.position = new Vector3(0, 0, 2.5f);
		Scene.Run(1);
		Assert.Equal(0.02f, shake2.shake_intensity, 4);
		Scene.Run(1);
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
		wheel.TargetPos = new Vector3(0, 0, -30);
		wheel.move1 = 0;
		wheel.transform.localPosition = new Vector3(0, 0, -30);
		BoxCollider wall = new GameObject("Wall").AddComponent<BoxCollider>();
		wall.transform.position = new Vector3(0, 0, -20);
		Scene.Run(1);
		Assert.Equal(-19.5f + 6, wheel.transform.localPosition.z, 3);
	}

	[Fact]
	public void FocusFollowsWhatTheCameraLooksAt()
	{
		Focus1 focus = Scene.Small<Focus1>();
		BoxCollider wall = new GameObject("Wall").AddComponent<BoxCollider>();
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
