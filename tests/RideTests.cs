/*
 * Checks the bike's handling from the axis inputs: pedalling, a steering limit that shrinks with
 * speed, the brake locking the rear hinge, a bunny hop only from the ground, and the lean cues.
 * Ride() grounds both wheels before setting the speed.
 */
using UnityEngine;
using Xunit;

public class RideTests
{
	static Car_controller Ride(float speed)
	{
		Scene.Load(1);
		Scene.Ground();
		Car_controller bike = Scene.Find<Car_controller>();
		bike.bodyIs1.velocity = new Vector3(0, 0, speed);
		return bike;
	}

	static float Bar(Car_controller bike)
	{
		float y = bike.bodyIs2.transform.localEulerAngles.y;
		// localEulerAngles gives 0 to 360; mapping anything above 180 down by 360 makes a left
		// turn of 350° read as -10.
		return y > 180 ? y - 360 : y;
	}

	[Fact]
	public void PedallingTurnsTheRearWheelForward()
	{
		Car_controller bike = Ride(0);
		Input.SetAxis("FORWARD", 1);
		Scene.Run(3);
		// Pedalling forward shows as negative spin about y on bodyIs4.
		Assert.True(bike.bodyIs4.angularVelocity.y < 0);
	}

	[Fact]
	public void SteeringIsLimitedMoreAtSpeed()
	{
		Car_controller slow = Ride(0);
		Input.SetAxis("RIGHT", 1);
		Scene.Run(120);
		// From rest the bar reaches 40 to 55 degrees in 120 frames, but at speed 30 only 10 to 15,
		// with the left turn mirroring the right.
		Assert.InRange(Bar(slow), 40, 55);
		Car_controller fast = Ride(30);
		Input.SetAxis("RIGHT", 1);
		Scene.Run(120);
		Assert.InRange(Bar(fast), 10, 15);
		Input.SetAxis("RIGHT", 0);
		Input.SetAxis("LEFT", 1);
		Scene.Run(120);
		Assert.InRange(Bar(fast), -15, -10);
	}

	[Fact]
	public void BrakeLocksTheWheelHingeAndReleasesIt()
	{
		Car_controller bike = Ride(10);
		HingeJoint hinge = bike.bodyIs4.GetComponent<HingeJoint>();
		// The hinge angle is set to 30 so the brake's lock shows as both limits equal to it; three
		// frames after release the limits are off and the drag is low again.
		hinge.angle = 30;
		Input.SetAxis("BRAKE", 1);
		Scene.Run(10);
		Assert.Equal(30, hinge.limits.min);
		Assert.Equal(30, hinge.limits.max);
		Assert.True(hinge.useLimits);
		Assert.True(bike.bodyIs4.angularDrag > 10);
		Input.SetAxis("BRAKE", 0);
		Scene.Run(3);
		Assert.Equal(0, hinge.limits.max);
		Assert.False(hinge.useLimits);
		Assert.True(bike.bodyIs4.angularDrag < 10);
	}

	[Fact]
	public void BunnyHopPitchesTheFrameUpOnlyFromTheGround()
	{
		Car_controller bike = Ride(5);
		Input.SetAxis("Bunny Hop(main)", 1);
		Scene.Run(2);
		Assert.True(bike.bodyIs1.angularVelocity.x < -100);
		Car_controller air = Ride(5);
		// OnCollisionExit on the rear wheel lifts it off the ground, and the same hop input then
		// leaves the pitch rate above -100.
		Scene.Find<collision_play>("RearWheel").SendMessage("OnCollisionExit", new Collision());
		Input.SetAxis("Bunny Hop(main)", 1);
		Scene.Run(2);
		Assert.True(air.bodyIs1.angularVelocity.x > -100);
	}

	[Fact]
	public void LeaningBackCuesForwardAndLeaningForwardCuesBack()
	{
		Car_controller bike = Ride(5);
		Input.SetAxis("Balance Backward", 1);
		Scene.Run(20);
		// Leaning back makes naklonsX positive and shows FORWARD; 60 frames of leaning forward
		// turn it negative and show BACKWARD.
		Assert.True(bike.naklonsX > 0);
		Assert.True(Scene.Shows("FORWARD"));
		Input.SetAxis("Balance Backward", 0);
		Input.SetAxis("Balance Forward", 1);
		Scene.Run(60);
		Assert.True(bike.naklonsX < 0);
		Assert.True(Scene.Shows("BACKWARD"));
	}
}
