/*
 * Checks when a ride ends and what a crash leaves in the scene. Riding loads level 1, adds ground
 * with Scene.Ground and runs five frames before handing back the Car_controller. The tests then
 * move controlx1 or set Head_collider.colla and watch holdcontrol2, the ragdoll and spawned
 * clones. The replay test first stores a RideRecord and a flag in PlayerPrefs and then loads with
 * Scene.Load(1, false).
 */
using UnityEngine;
using Xunit;

public class CrashTests
{
	static int Count(string name)
	{
		int n = 0;
		// PlayerLoop.Objects copies the whole object list, so inactive objects with the name are
		// counted too.
		foreach (GameObject go in PlayerLoop.Objects) if (go.name == name) n++;
		return n;
	}

	static Car_controller Riding()
	{
		Scene.Load(1);
		Scene.Ground();
		Scene.Run(5);
		return Scene.Find<Car_controller>();
	}

	[Fact]
	public void StretchCrashEndsTheRideAndDropsTheRider()
	{
		Car_controller bike = Riding();
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		bike.controlx1.position = new Vector3(0, 1.2f, 0);
		Scene.Run(3);
		Assert.Equal(1, buffer.nofinish);
		Assert.Equal(1, buffer.finishtrig);
		Assert.True(bike.holdcontrol2);
		Assert.Same(bike.camobjstatic.transform, bike.camobj.transform.parent);
		Assert.True(Scene.Find<ScrPlay>("Frame").crashed1);
		Assert.True(bike.RAGDOLLdropped);
		Assert.Null(bike.RAGDOLL.transform.parent);
		// Clones are counted by their exact "(Clone)" names: eight of box1 and two of
		// CollisionFX1, and the latter are expected to be gone within 50 frames.
		Assert.Equal(8, Count("box1(Clone)"));
		Assert.Equal(2, Count("CollisionFX1(Clone)"));
		Scene.Run(50);
		Assert.Equal(0, Count("CollisionFX1(Clone)"));
	}

	[Fact]
	public void CrashThresholdsAndMountGraceTime()
	{
		Car_controller bike = Riding();
		// The crash height lies between these two: 1.05 leaves holdcontrol2 false, and the 1.2 in
		// the test above sets it.
		bike.controlx1.position = new Vector3(0, 1.05f, 0);
		Scene.Run(3);
		Assert.False(bike.holdcontrol2);
		bike.controlx1.position = Vector3.zero;
		bike.Head_collider.colla = 15;
		Scene.Run(3);
		Assert.False(bike.holdcontrol2);
		// A colla of 15 is expected to be tolerated, while 16 ends the ride within one frame.
		bike.Head_collider.colla = 16;
		Scene.Run(1);
		Assert.True(bike.holdcontrol2);

		bike = Riding();
		WalkTests.GetOffOrOn();
		WalkTests.GetOffOrOn();
		Assert.False(Scene.Find<VarBufferScr>().walk);
		bike.Head_collider.colla = 100;
		// After getting off and back on, a colla of 100 is expected to be ignored for 200 frames
		// and then to end the ride within the next 60.
		Scene.Run(200);
		Assert.False(bike.holdcontrol2);
		Scene.Run(60);
		Assert.True(bike.holdcontrol2);
	}

	[Fact]
	public void CrashPointOfTheRecordedRideDropsTheRider()
	{
		Scene.Load(1);
		Scene.Run(10);
		ScrPlay play = Scene.Find<ScrPlay>("Frame");
		Assert.False(play.crashed1);
		Scene.Find<VarBufferScr>().SetCrashpos1();
		Scene.Run(3);
		Assert.True(play.crashed1);
		Assert.True(Scene.Find<Car_controller>().RAGDOLLdropped);
	}

	[Fact]
	public void ReplayedGhostDropsItsRagdollAtItsCrashPoint()
	{
		Scene.Reset();
		RideRecord ride = new RideRecord { crashpos = 3 };
		// Six recorded positions lie at z = 0 to 5, with the crash point at index 3.
		for (int i = 0; i < 6; i++) ride.positions.Add(new Vector3(0, 0, i));
		PlayerPrefs.SetString("ReplayRide", ride.Save());
		PlayerPrefs.SetInt("ReplayDump", 1);
		Scene.Load(1, false);
		dropRagdoll ghost = Scene.Find<dropRagdoll>();
		Scene.Run(1);
		Assert.False(ghost.RAGDOLLdropped);
		Scene.Run(3);
		Assert.True(ghost.RAGDOLLdropped);
		// The ghost has not dropped after one frame but has by the fourth. Its ragdoll is expected
		// between z = 3 and 4, the positions at index 3 and 4.
		Assert.InRange(ghost.RAGDOLL.transform.position.z, 3, 4);
	}
}
