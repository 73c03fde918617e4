using UnityEngine;
using Xunit;

public class RideTests
{
	[Fact]
	public void PedallingTurnsTheRearWheelForward()
	{
		Scene.Load(1);
		Scene.Ground();
		Input.SetAxis("FORWARD", 1);
		Scene.Run(3);
		Assert.True(Scene.Find<Car_controller>().bodyIs4.angularVelocity.y < 0);
	}
}
