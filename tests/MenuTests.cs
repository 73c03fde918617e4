/*
 * Checks the in-game menu of level 1 against VarBufferScr and PlayerPrefs: start points, the saved
 * spawn pose, handling sliders, the on/off toggles, vsync, quality and camera switches, and the
 * news button.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Runs one frame before and after clicking MENU so the menu's buttons exist to be clicked.
	/// Passing reset false keeps PlayerPrefs from the last load, which is how a setting is checked
	/// to survive a reload.
	/// </summary>
	static VarBufferScr Menu(bool reset = true)
	{
		Scene.Load(1, reset);
		Scene.Run(1);
		Scene.Click("MENU");
		Scene.Run(1);
		return Scene.Find<VarBufferScr>();
	}

	[Fact]
	public void ChoosingAStartPointReloadsThere()
	{
		Menu();
		Scene.Click("Set START position");
		Scene.Click("Start 3");
		Scene.Run(1);
		// The third start button stores index 2; across these tests index i puts the car at (100 ×
		// i, 10, 0).
		Assert.Equal(2, PlayerPrefs.GetInt("spownpos"));
		Assert.Equal(new Vector3(200, 10, 0), Scene.Find<Interface>().car1_position.position);
	}

	[Fact]
	public void SetSpawnStoresThePoseAndTheNextLoadStartsThere()
	{
		Scene.Load(1);
		Scene.Run(2);
		Car_controller bike = Scene.Find<Car_controller>();
		bike.bodyIs1.transform.position = new Vector3(7, 8, 9);
		bike.bodyIs1.transform.rotation = Quaternion.Euler(0, 90, 0);
		Scene.Click("SetSpawn");
		// 100 in spownpos stands for a stored pose rather than a numbered start, and the next load
		// puts the car there 0.1 higher with the 90° yaw kept.
		Assert.Equal(100, PlayerPrefs.GetInt("spownpos"));
		Scene.Load(1, false);
		Scene.Run(1);
		Assert.Equal(new Vector3(7, 8.1f, 9), Scene.Find<Interface>().car1_position.position);
		Assert.Equal(90, Scene.Find<Interface>().car1_position.rotation.eulerAngles.y, 2);
		// After getting off, the walker's FPSController position is what the next load uses, again
		// raised by 0.1 in y.
		Input.SetKey("1", true);
		WalkTests.GetOffOrOn();
		Scene.Find<CharacterController>("FPSController").transform.position = new Vector3(1, 2, 3);
		Scene.Run(1);
		Scene.Load(1, false);
		Scene.Run(1);
		Assert.Equal(new Vector3(1, 2.1f, 3), Scene.Find<Interface>().car1_position.position);
		// Writing a numbered index over the 100 sends the next load back to start 5 at x = 500.
		PlayerPrefs.SetInt("spownpos", 5);
		Scene.Load(1, false);
		Scene.Run(1);
		Assert.Equal(new Vector3(500, 10, 0), Scene.Find<Interface>().car1_position.position);
	}

	[Fact]
	public void RestartKeepsTheHandlingSettings()
	{
		VarBufferScr buffer = Menu();
		// Values are fed to the sliders keyed by their Rect strings; after RESTART the buffer is
		// found again and must still hold all three.
		GUI.Queue(new Rect(225, 50, 100, 8).ToString(), 2.5f);
		GUI.Queue(new Rect(225, 125, 100, 8).ToString(), 60f);
		GUI.Queue(new Rect(225, 70, 100, 8).ToString(), -5f);
		Scene.Run(1);
		Assert.Equal(2.5f, buffer.haldle_sens1);
		Scene.Click("RESTART");
		buffer = Scene.Find<VarBufferScr>();
		Scene.Run(1);
		Assert.Equal(2.5f, buffer.haldle_sens1);
		Assert.Equal(60f, buffer.fork_spring1);
		Assert.Equal(-5f, buffer.CamTurn);
	}

	[Fact]
	public void EachToggleChangesTheGameAndIsRestoredOnTheNextLoad()
	{
		// Each row holds the label shown while off, the label shown while on, and the bool field
		// the pair sets. The field is read by reflection, so one loop checks every row, each
		// through two reloads with PlayerPrefs kept.
		string[,] toggles = {
			{ "DOF BLUR OFF", "DOF BLUR ON", "DOF" }, { "MOTION BLUR OFF", "MOTION BLUR ON", "MBlur" },
			{ "Add BOT Rider", "Remove BOT Rider", "Opponent" }, { "DynamicObjectsOFF", "DynamicObjectsON", "DynamicO" },
			{ "TutorialOFF", "TutorialON", "Tut1O" }, { "PedalOff", "PedalOn", "PedalOn" },
			{ "HelmetOff", "HelmetOn", "Helmet" }, { "RazerHYDRAoff", "RazerHYDRAon", "RHydra" },
			{ "show cameras", "hide cameras", "showcameras" } };
		Menu();
		for (int i = 0; i < toggles.GetLength(0); i++)
		{
			System.Reflection.FieldInfo flag = typeof(VarBufferScr).GetField(toggles[i, 2]);
			Assert.True(Scene.Shows(toggles[i, 0]), toggles[i, 0]);
			Scene.Click(toggles[i, 0]);
			Assert.True((bool)flag.GetValue(Scene.Find<VarBufferScr>()), toggles[i, 0]);
			VarBufferScr again = Menu(false);
			Assert.True((bool)flag.GetValue(again), toggles[i, 0]);
			Scene.Click(toggles[i, 1]);
			Assert.False((bool)flag.GetValue(again), toggles[i, 1]);
			Assert.False((bool)flag.GetValue(Menu(false)), toggles[i, 1]);
		}
		VarBufferScr buffer = Menu();
		Scene.Click("DOF BLUR OFF");
		Scene.Click("MOTION BLUR OFF");
		Scene.Click("HelmetOff");
		buffer = Menu(false);
		Assert.True(buffer.dofLeft.enabled && buffer.MBlur1.enabled);
		Assert.Equal(0.03f, buffer.HelmetCamera.nearClipPlane);
		Assert.True(buffer.Helmet1.activeSelf);
		Scene.Click("DOF BLUR ON");
		Scene.Click("MOTION BLUR ON");
		Assert.False(buffer.dofLeft.enabled || buffer.MBlur1.enabled);
	}

	[Fact]
	public void VsyncQualityAndSettingSwitches()
	{
		VarBufferScr buffer = Menu();
		QualitySettings.vSyncCount = 0;
		// From count 0 the VSync0 click sets 1 and VSync1 sets it back to 0, while with count 2
		// VSync2 leaves it at 2.
		Scene.Click("VSync0");
		Assert.Equal(1, QualitySettings.vSyncCount);
		Scene.Click("VSync1");
		Assert.Equal(0, QualitySettings.vSyncCount);
		QualitySettings.vSyncCount = 2;
		Scene.Click("VSync2");
		Assert.Equal(2, QualitySettings.vSyncCount);
		Scene.Click("Fastest");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		// default_cam_num and save_cam_num are the two labels of one switch, stored as 1 under
		// save_cam_num and kept by a reload.
		Scene.Click("default_cam_num");
		Assert.True(buffer.save_cam_num);
		Assert.Equal(1, PlayerPrefs.GetInt("save_cam_num"));
		Assert.True(Menu(false).save_cam_num);
		Scene.Click("save_cam_num");
		Assert.False(Scene.Find<VarBufferScr>().save_cam_num);
		Scene.Click("back_sens_low");
		Assert.Equal(1, PlayerPrefs.GetInt("back_sens_x2"));
		Assert.True(Menu(false).back_sens_x2);
	}

	[Fact]
	public void NewsStartsTheWingsRunAtTheEighthPointThenGoesBack()
	{
		Menu();
		// The news button, drawn as blank 1x1, starts at x = 700 with the helmet and JumpStones
		// on. Clicking it again returns to x = 0 with the helmet off.
		Scene.Click("blank 1x1");
		Scene.Run(1);
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		Assert.Equal(new Vector3(700, 10, 0), Scene.Find<Interface>().car1_position.position);
		Assert.True(buffer.Helmet && buffer.JumpStones.activeSelf);
		Scene.Click("MENU");
		Scene.Click("blank 1x1");
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 10, 0), Scene.Find<Interface>().car1_position.position);
		Assert.False(Scene.Find<VarBufferScr>().Helmet);
	}
}
