/*
 * Drives the riding level frame by frame to check the HUD. It covers the speed readout, the MENU
 * and RESTART buttons, the cursor appearing on mouse movement, and the buttons hiding after a
 * quiet spell. It also checks a texture layer that drops out and comes back on Return.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void SpeedReadoutFadeCursorAndMenusHidingAfterThreeSeconds()
	{
		Scene.Load(1);
		Scene.Find<Car_controller>().bodyIs1.velocity = new Vector3(0, 0, 20);
		Scene.Run(1);
		Assert.Equal("15 km/h", Scene.Find<TextMesh>("VeloText").text);
		Assert.True(Scene.Shows("MENU") && Scene.Shows("RESTART"));
		Assert.Contains(GUI.lastFrame, c => c.kind == "Texture");
		Assert.False(Screen.showCursor);
		Input.SetAxis("Mouse X", 1);
		Scene.Run(1);
		Assert.True(Screen.showCursor);
		Input.SetAxis("Mouse X", 0);
		// At 0.02 s a frame, the 142 frames run so far make 2.84 s, under three seconds, and 20
		// more reach 3.24 s, when MENU is gone.
		Scene.Run(140);
		Assert.True(Scene.Shows("MENU"));
		Scene.Run(20);
		Assert.False(Scene.Shows("MENU"));
		Scene.Run(100);
		Assert.DoesNotContain(GUI.lastFrame, c => c.kind == "Texture");
		Input.SetKey(KeyCode.Return, true);
		Scene.Run(1);
		Assert.Contains(GUI.lastFrame, c => c.kind == "Texture");
		// After Tab and an opened menu, 500 frames (10 s) pass and MENU is still shown, so the
		// timed hiding does not apply in that state.
		Scene.Press(KeyCode.Tab);
		Scene.Click("MENU");
		Scene.Run(500);
		Assert.True(Scene.Shows("MENU"));
	}
}
