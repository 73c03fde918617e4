/*
 * Checks two input paths. Shooting on foot with Fire1 is expected to place bullet holes through
 * DS_Decals, and Razer Hydra controllers fed through the SixenseInput stub are expected to steer,
 * lean and brake the bike. Fire holds Fire1 down for exactly one frame and then releases it, so
 * each call is one press. Mouse Y is set for a single frame and cleared before shooting, so it
 * acts only on that frame.
 */
using Edelweiss.DecalSystem;
using UnityEngine;
using Xunit;

public class DeviceTests
{
	static void Fire()
	{
		Input.SetButton("Fire1", true);
		Scene.Run(1);
		Input.SetButton("Fire1", false);
	}

	[Fact]
	public void BulletHolesKeepTheNewestFiftyAndRigidbodyHitsGoToTheirObject()
	{
		WalkTests.Walking();
		DS_Decals decals = Scene.Find<DS_Decals>("Decals(Clone)");
		decals.uvRectangles = new Rect[3];
		Input.SetAxis("Mouse Y", -1);
		Scene.Run(1);
		Input.SetAxis("Mouse Y", 0);
		for (int i = 0; i < 52; i++) Fire();
		Assert.Equal(50, decals.shown.Projectors.Count);
		// 52 shots with 50 kept leave out the first two. The expected 2, 0, 1, 2 matches shot n
		// taking rectangle n mod 3 for shots 2 to 5.
		Assert.Equal(new[] { 2, 0, 1, 2 }, decals.shown.Projectors.GetRange(0, 4).ConvertAll(p => p.UV1RectangleIndex).ToArray());
		Assert.All(decals.shown.Sources, s => Assert.Same(Scene.Find<Terrain>(), s));

		GameObject rock = new GameObject("Rock");
		rock.transform.position = Camera.main.transform.position + Camera.main.transform.forward * 3;
		rock.AddComponent<MeshCollider>().sharedMesh = new Mesh();
		rock.AddComponent<MeshRenderer>();
		Fire();
		Assert.Same(rock.GetComponent<MeshCollider>().sharedMesh, decals.shown.Sources[decals.shown.Sources.Count - 1]);
		rock.AddComponent<Rigidbody>();
		System.IO.TextWriter stderr = System.Console.Error;
		System.IO.StringWriter log = new System.IO.StringWriter();
		// PlayerLoop.Call catches script exceptions and writes them through Debug.LogError to
		// Console.Error, as Debug.Log also does. An empty capture therefore shows nothing was
		// thrown or logged during this shot.
		System.Console.SetError(log);
		Fire();
		// Standard error is restored before the assert, so a failing assert leaves it in place.
		System.Console.SetError(stderr);
		Assert.Equal("", log.ToString());
		Object.Destroy(rock);
		Input.SetAxis("Mouse Y", 1);
		Scene.Run(1);
		Input.SetAxis("Mouse Y", 0);
		GameObject stone = Scene.Find<Stone_collision>("Stone 1").gameObject;
		stone.transform.position = Camera.main.transform.position + new Vector3(0, 0, 4);
		Fire();
		Assert.Single(stone.GetComponent<BulletExampleDynamicObjectJS>().projectors);
		Assert.Equal(53, decals.shown.Sources.Count);
	}

	[Fact]
	public void HydraHandlebarSteersLeansAndBrakes()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("RHydra", 1);
		// RHydra is stored before the level is loaded, so it is already set when the level's
		// scripts first run.
		Scene.Load(1, false);
		Scene.Ground();
		SixenseInput.Controller left = new SixenseInput.Controller(), right = new SixenseInput.Controller();
		SixenseInput.Attach(SixenseHands.LEFT, left);
		SixenseInput.Attach(SixenseHands.RIGHT, right);
		left.Position = new Vector3(-0.3f, 0, 0);
		right.Position = new Vector3(0.3f, 0, 0);
		Scene.Run(2);
		Car_controller bike = Scene.Find<Car_controller>();
		HBarLook bar = Scene.Find<HBarLook>();
		right.Position = new Vector3(0.3f, 0.6f, 0);
		left.Position = new Vector3(-0.3f, 0, 0.3f);
		right.Position += new Vector3(0, 0, 0.3f);
		Scene.Run(3);
		// The hands sit at (-0.3, 0, 0.3) and (0.3, 0.6, 0.3), 0.6 apart in both x and y. The gap
		// is √0.72 ≈ 0.849 long, and 0.6 / 0.849 ≈ 0.707 is the expected Alpha.
		Assert.Equal(0.6f / Mathf.Sqrt(0.72f), bar.Alpha, 3);
		Assert.Equal(0.3f, bar.dX, 3);
		Assert.Equal(0.3f, bar.dY, 3);
		Assert.Equal(360 - 54.9f, bike.bodyIs2.transform.localEulerAngles.y, 1);
		right.Position = new Vector3(0.3f, 0.01f, 0.3f);
		Scene.Run(3);
		// With the right hand at y = 0.01, Alpha is 0.01 / √0.3601 ≈ 0.0167. Times 55 × 2.8 that
		// is about 2.57, so the expected angle is about 357.43.
		Assert.Equal(360 - bar.Alpha * 55 * 2.8f, bike.bodyIs2.transform.localEulerAngles.y, 1);
		Assert.Equal(-0.45f, bike.naklonsX, 3);
		left.Trigger = 1;
		bike.bodyIs4.GetComponent<HingeJoint>().angle = 12;
		Scene.Run(1);
		Assert.Equal(12, bike.bodyIs4.GetComponent<HingeJoint>().limits.max);

		SixenseInput.Attach(SixenseHands.LEFT, null);
		Input.SetAxis("BRAKE", 1);
		bike.bodyIs4.GetComponent<HingeJoint>().angle = 20;
		Scene.Run(6);
		// With the left controller detached, Alpha is expected back at 0, and BRAKE carries
		// limits.max to the new hinge angle of 20.
		Assert.Equal(0, bar.Alpha);
		Assert.Equal(20, bike.bodyIs4.GetComponent<HingeJoint>().limits.max);
		right.SetButton(SixenseButtons.TWO, true);
		// SetButton marks a press for the next frame number, and Step raises Time.frameCount
		// first, so this frame is the one where GetButtonDown is true.
		Scene.Run(1);
		Assert.True(Scene.Find<VarBufferScr>().walk);
		right.SetButton(SixenseButtons.FOUR, true);
		Scene.Run(1);
		Assert.NotSame(bar, Scene.Find<HBarLook>());
	}
}
