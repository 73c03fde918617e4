using UnityEngine;
using Xunit;

public class CrashTests
{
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
}
