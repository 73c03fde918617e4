using UnityEngine;
using Xunit;

public class WorldTests
{
	static Collider Player()
	{
		Collider player = new GameObject("Walker").AddComponent<BoxCollider>();
		player.tag = "Player";
		return player;
	}

	static void MainCamera(MonoBehaviour script)
	{
		Camera cam = new GameObject("Main").AddComponent<Camera>();
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, 500);
	}

	[Fact]
	public void FogAndLightFadeInAndOutOfTheBunker()
	{
		Fog_bunker bunker = Scene.Small<Fog_bunker>();
		RenderSettings.fogDensity = 0.002f;
		RenderSettings.ambientLight = new Color(0.1568f, 0.1921f, 0.2078f);
		bunker.rtLight.intensity = 1.8f;
		bunker.SendMessage("OnTriggerEnter", Player());
		Scene.Run(300);
		Assert.Equal(0.05f, bunker.rtLight.intensity);
		Assert.True(RenderSettings.fogDensity <= 0.001f && RenderSettings.ambientLight.r <= 0);
		bunker.SendMessage("OnTriggerExit", Player());
		Scene.Run(2000);
		Assert.Equal(0, bunker.inbunker);
		Assert.Equal(0.002f, RenderSettings.fogDensity, 5);
		Assert.InRange(bunker.rtLight.intensity, 1, 1.1f);

		Fog_mountains mountains = Scene.Small<Fog_mountains>();
		mountains.SendMessage("OnTriggerEnter", new GameObject("Stone").AddComponent<BoxCollider>());
		Assert.Equal(0, mountains.inbunker);
		mountains.SendMessage("OnTriggerEnter", Player());
		Scene.Run(100);
		Assert.Equal(0.0002f, RenderSettings.fogDensity, 6);
		Assert.Equal(0.7f, mountains.TR1.terrainData.wavingGrassStrength, 3);
	}

	[Fact]
	public void FlashWhitesOutAndTakesTheWalkerToTheMountains()
	{
		FlashEmpty flash = Scene.Small<FlashEmpty>();
		flash.Mountains.position = new Vector3(0, 100, 0);
		flash.SendMessage("OnTriggerEnter", Player());
		Scene.Run(1);
		Assert.Equal(1, flash.ToneMap.middleGrey);
		Assert.Equal(1, flash.ToneMap3.middleGrey);
		Scene.Run(250);
		Assert.Equal(new Vector3(0, 100, 0), flash.FPSCpos.position);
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
		Assert.Equal(detail - 0.25f * 30, counter.TR1.detailObjectDistance, 3);
		counter.bfcar1.grass_dynamics = false;
		Scene.Run(10);
		Assert.Equal(detail - 0.25f * 30, counter.TR1.detailObjectDistance, 3);
	}

	[Fact]
	public void LevelOfDetailSwitchesAtExactlyTheDistance()
	{
		LOD1 far = Scene.Small<LOD1>(s => { s.gameObject.AddComponent<MeshRenderer>(); MainCamera(s); });
		Scene.Run(60);
		Assert.False(far.renderer.enabled);
		Camera.main.transform.position = new Vector3(0, 0, 499.9f);
		Scene.Run(60);
		Assert.True(far.renderer.enabled);

		LOD2 swap = Scene.Small<LOD2>(MainCamera);
		Scene.Run(60);
		Assert.False(swap.Object1.activeSelf);
		Camera.main.transform.position = new Vector3(0, 0, 499.9f);
		Scene.Run(60);
		Assert.True(swap.Object1.activeSelf);
	}

	[Fact]
	public void EffectsLiveAndDie()
	{
		PT_selfdestroy fx = Scene.Small<PT_selfdestroy>(s => s.gameObject.AddComponent<ParticleSystem>().Play());
		Scene.Run(10);
		Assert.True(fx);
		Scene.Run(50);
		Assert.False(fx);

		Enveronment1 sun = Scene.Small<Enveronment1>(s => s.Lens1 = new GameObject("Lens").AddComponent<LensFlare>().gameObject);
		Scene.Run(200);
		Assert.InRange(sun.Lens1.GetComponent<LensFlare>().brightness, 0.6f, 1);

		playWRot_FX wheels = Scene.Small<playWRot_FX>();
		Scene.Run(150);
		wheels.SendMessage("OnTriggerEnter", Player());
		Assert.True(wheels.gravel1.OnLand);
		float turned = wheels.velo1;
		wheels.Core.position += new Vector3(0, 0, 2);
		Scene.Run(1);
		Assert.True(wheels.fx1.enableEmission);
		Assert.Equal(0.4f, wheels.fx1.emissionRate, 3);
		Assert.Equal(turned + 100, wheels.velo1, 3);
		wheels.SendMessage("OnTriggerExit", Player());
		Scene.Run(1);
		Assert.Equal(0, wheels.fx1.emissionRate);
		Assert.False(wheels.gravel1.OnLand);
	}
}
