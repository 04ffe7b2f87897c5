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
		Host.Run(9.8f);
		Assert.Null(Host.Level);
		Host.Run(0.4f);
		Assert.Equal("main", Host.Level);
		Assert.False(loading);
	}
}
