/*
 * Checks world effects driven by triggers, timers and distance: fog and light in the mountain and
 * bunker zones, the flash that moves the walker, the frame-rate readout, level-of-detail
 * switching, the sun flare and the wheel effects. Trigger messages are sent by hand with either
 * the walker or the board, and results are read after a set number of runs.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void FogAndLightFadeInAndOutOfTheBunkerAndTheMountains()
	{
		Collider walker = WalkTests.Walking();
		Fog_mountains mountains = Scene.Find<Fog_mountains>();
		// When the board enters the trigger, inbunker stays at 0, and only the walker changes it.
		mountains.SendMessage("OnTriggerEnter", Scene.Board());
		Assert.Equal(0, mountains.inbunker);
		mountains.SendMessage("OnTriggerEnter", walker);
		Scene.Run(100);
		Assert.Equal(0.0002f, RenderSettings.fogDensity, 6);
		Assert.Equal(0.7f, mountains.TR1.terrainData.wavingGrassStrength, 3);
		mountains.SendMessage("OnTriggerExit", walker);
		Scene.Run(40);
		// After the walker leaves, inbunker reads 2 for a while and is back to 0 within 300 more
		// runs, with the fog colour restored.
		Assert.Equal(2, mountains.inbunker);
		Scene.Run(300);
		Assert.Equal(0, mountains.inbunker);
		Assert.True(RenderSettings.fogColor == new Color(0.4784f, 0.4764f, 0.3627f, 1f));

		Fog_bunker bunker = Scene.Find<Fog_bunker>();
		bunker.SendMessage("OnTriggerEnter", walker);
		Scene.Run(300);
		Assert.Equal(0.05f, bunker.rtLight.intensity);
		// Inside the bunker the light drops to 0.05, fog to at most 0.001 and ambient red to 0.
		Assert.True(RenderSettings.fogDensity <= 0.001f && RenderSettings.ambientLight.r <= 0);
		bunker.SendMessage("OnTriggerExit", walker);
		Scene.Run(300);
		Assert.Equal(0, bunker.inbunker);
		Assert.Equal(0.002f, RenderSettings.fogDensity, 5);
		Assert.Equal(1.8f, bunker.rtLight.intensity, 1);
		Assert.Equal(0.1568f, RenderSettings.ambientLight.r, 2);
		Assert.Equal(0.1921f, RenderSettings.ambientLight.g, 2);
		Assert.Equal(0.2078f, RenderSettings.ambientLight.b, 2);
	}

	[Fact]
	public void FlashWhitesOutAndTakesTheWalkerToTheMountains()
	{
		Collider walker = WalkTests.Walking();
		FlashEmpty flash = Scene.Find<FlashEmpty>();
		flash.SendMessage("OnTriggerEnter", walker);
		Scene.Run(1);
		// One run after entering, both tone maps sit at a middle grey of 1. By 250 runs the walker
		// is at the mountains and the grey is back to 0.19.
		Assert.Equal(1, flash.ToneMap.middleGrey);
		Assert.Equal(1, flash.ToneMap3.middleGrey);
		Scene.Run(250);
		Assert.Equal(flash.Mountains.position, walker.transform.position);
		Assert.Equal(0.19f, flash.ToneMap.middleGrey, 3);
	}

	[Fact]
	public void FrameRateReadoutAndDetailFollowTheFrameRate()
	{
		FPS_COUNTER counter = Scene.Small<FPS_COUNTER>(s => s.gameObject.AddComponent<GUIText>());
		float detail = counter.TR1.detailObjectDistance;
		Scene.Run(30);
		Assert.Equal("FPS:50.00", counter.guiText.text);
		Assert.Equal(50, counter.fps1);
		// Thirty runs at 50 frames per second lower the detail distance by 0.25 each, 7.5 in all.
		// With grass_dynamics off it stays there.
		Assert.Equal(detail - 0.25f * 30, counter.TR1.detailObjectDistance, 3);
		counter.bfcar1.grass_dynamics = false;
		Scene.Run(10);
		Assert.Equal(detail - 0.25f * 30, counter.TR1.detailObjectDistance, 3);
	}

	[Fact]
	public void LevelOfDetailSwitchesAtExactlyTheDistance()
	{
		Scene.Load(1);
		Scene.Run(60);
		LOD1 far = Scene.Find<LOD1>();
		LOD2 swap = Scene.Find<LOD2>();
		Assert.False(far.renderer.enabled);
		Assert.False(far.GetComponent<BoxCollider>().enabled);
		Assert.True(far.gameObject.activeSelf);
		Assert.False(swap.Object1.activeSelf);
		Camera.main.transform.position = new Vector3(0, 0, 500.1f);
		Scene.Run(60);
		Assert.True(far.renderer.enabled);
		Assert.True(far.GetComponent<BoxCollider>().enabled);
		Assert.True(swap.Object1.activeSelf);
		// At a camera z of 500.1 the far objects switch on, while exactly 500 switches them off
		// again.
		Camera.main.transform.position = new Vector3(0, 0, 500);
		Scene.Run(60);
		Assert.False(far.renderer.enabled);
		Assert.False(swap.Object1.activeSelf);
	}

	[Fact]
	public void SunFlareAndWheelEffects()
	{
		Scene.Load(1);
		Scene.Run(200);
		Assert.InRange(Scene.Find<LensFlare>("Sun").brightness, 0.6f, 1);
		Scene.Find<Car_controller>().bodyIs1.velocity = Vector3.zero;
		playWRot_FX wheels = Scene.Find<playWRot_FX>();
		wheels.SendMessage("OnTriggerEnter", Scene.Board());
		Assert.True(wheels.gravel1.OnLand);
		float turned = wheels.velo1;
		wheels.Core.position += new Vector3(0, 0, 2);
		Scene.Run(1);
		Assert.True(wheels.fx1.enableEmission);
		Assert.Equal(0.4f, wheels.fx1.emissionRate, 3);
		// With the bike stopped, moving the core 2 units along z turns on emission at 0.4 and adds
		// 100 to velo1.
		Assert.Equal(turned + 100, wheels.velo1, 3);
		wheels.SendMessage("OnTriggerExit", Scene.Board());
		Scene.Run(1);
		Assert.Equal(0, wheels.fx1.emissionRate);
		Assert.False(wheels.gravel1.OnLand);
	}
}
