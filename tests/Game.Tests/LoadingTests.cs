/*
 * Tests of the loading screen and the level menu. The assembly attribute turns off parallel test
 * runs in the whole assembly, because the test classes share Host, PlayerPrefs and static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
	[Fact]
	public void LoadingBarFillsInTenSecondsThenLetsMainIn()
	{
		Host.Reset();
		LoadingCanvas loading = null;
		Host.Build(() =>
		{
			loading = new GameObject("LoadingCanvas").AddComponent<LoadingCanvas>();
			loading.LevelSCR = new GameObject("bar").AddComponent<Image>();
			loading.countertxt = new GameObject("text").AddComponent<Text>();
		});
		// At 9.8 s no level is loaded yet. By 10.2 s "main" is loaded and the loading canvas is
		// destroyed.
		Host.Run(9.8f);
		Assert.Null(Host.Level);
		Host.Run(0.4f);
		Assert.Equal("main", Host.Level);
		Assert.False(loading);
	}

	[Fact]
	public void LevelButtonsStoreTheLevelAndPlayLoadsLoading()
	{
		Host.Reset();
		// With Scene.Load as the loader, LoadLevel builds the named scene.
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		var shop = GameObject.Find("Menu").GetComponent<shopscene>();

		shop.Level_7();
		Host.Step(0.02f);
		Assert.Equal(7, PlayerPrefs.GetInt("GRAND_LEVEL"));
		// Level_7 only stores the level and stays on Splash, while the play button then loads
		// Loading and keeps the stored 7.
		Assert.Equal("Splash", Host.Level);

		shop.SplashPlayBT();
		Host.Step(0.02f);
		Assert.Equal("Loading", Host.Level);
		Assert.NotNull(GameObject.Find("LoadingCanvas"));
		Assert.Equal(7, PlayerPrefs.GetInt("GRAND_LEVEL"));

		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		GameObject.Find("Menu").GetComponent<shopscene>().Level_1();
		Host.Step(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("GRAND_LEVEL"));
		// Level_1 stores 1 and goes straight to Loading.
		Assert.Equal("Loading", Host.Level);
	}
}
