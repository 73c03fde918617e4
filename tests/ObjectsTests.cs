/*
 * Checks dynamic objects kept in PlayerPrefs. StoreObjects saves a stone's pose and kinematic
 * state for the next load, and ResetObjects returns it to its default. With NoDefaultObjects set,
 * stones stay inactive until the DynamicObjectsOFF button starts them.
 */
using UnityEngine;
using Xunit;

public class ObjectsTests
{
	[Fact]
	public void StoredBoxesArePutBackOnTheNextLoadUntilReset()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("DynamicO", 1);
		Scene.Load(1, false);
		Scene.Run(1);
		Scene.Click("StoreObjects");
		WalkTests.GetOffOrOn();
		Assert.Equal(0, PlayerPrefs.GetInt("NoDefaultObjects"));
		Rigidbody stone = Scene.Find<Rigidbody>("Stone 2");
		Assert.False(stone.isKinematic);
		stone.transform.position = new Vector3(1, 2, 3);
		stone.transform.rotation = Quaternion.Euler(0, 90, 0);
		stone.isKinematic = true;
		Scene.Click("StoreObjects");
		Scene.Load(1, false);
		Scene.Run(1);
		stone = Scene.Find<Rigidbody>("Stone 2");
		Assert.Equal(new Vector3(1, 2, 3), stone.transform.position);
		Assert.Equal(90, stone.transform.eulerAngles.y, 2);
		Assert.True(stone.isKinematic);
		// Stone 1 was never moved and keeps its default (5, 1, 20); Stone 2's default, restored
		// after ResetObjects, is (6, 1, 20).
		Assert.Equal(new Vector3(5, 1, 20), Scene.Find<Rigidbody>("Stone 1").transform.position);
		WalkTests.GetOffOrOn();
		Scene.Click("ResetObjects");
		Scene.Load(1, false);
		Scene.Run(1);
		Assert.Equal(new Vector3(6, 1, 20), Scene.Find<Rigidbody>("Stone 2").transform.position);
		Assert.False(Scene.Find<Rigidbody>("Stone 2").isKinematic);
	}

	[Fact]
	public void StonesAreOutOfPlayUntilTheOptionStartsThem()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("NoDefaultObjects", 1);
		// Only the x key is stored, so the started stone comes out at (1, 0, 0), with y and z at
		// 0.
		PlayerPrefs.SetFloat("BoxPlaces_pos_x1", 1);
		Scene.Load(1, false);
		Scene.Run(1);
		Rigidbody stone = Scene.Find<Rigidbody>("Stone 2");
		Assert.False(stone.gameObject.activeInHierarchy);
		Assert.Equal(new Vector3(6, 1, 20), stone.transform.position);
		Scene.Click("MENU");
		Scene.Click("DynamicObjectsOFF");
		Scene.Run(1);
		Assert.True(stone.gameObject.activeInHierarchy);
		Assert.Equal(new Vector3(1, 0, 0), stone.transform.position);
	}
}
