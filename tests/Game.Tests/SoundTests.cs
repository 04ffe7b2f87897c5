/*
 * Checks that one sound hub outlives repeated level loads and that its four engine sources follow
 * the speed and the accelerator flag. The hub found after the first Splash load must still be
 * BGSound.Instance, alive and the only ForSound root after main and Splash load again.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void OneSoundHubSurvivesLevelLoadsAndItsEngineFollowsTheSpeed()
	{
		Host.Reset();
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		BGSound hub = GameObject.Find("ForSound").GetComponent<BGSound>();
		Host.LoadLevel("main");
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		Assert.Same(hub, BGSound.Instance);
		Assert.True(hub);
		Assert.Single(Host.Roots(), t => t.name == "ForSound");
		Assert.True(hub.BackGroundSound.isPlaying);

		hub.StartCarEngineSound();
		// At speed 27 while accelerating, the low source is expected at pitch 0.5 and the high one
		// at 0.1, with all four at volume 0.5; dropping the flag then silences only the two low
		// sources.
		hub.CurentSpeed = 27;
		hub.IsACCELARATING = true;
		Host.Step(0.02f);
		Assert.Equal(0.5f, hub.LowAcc.pitch, 3);
		Assert.Equal(0.1f, hub.HighAcc.pitch, 3);
		Assert.Equal(0.5f, hub.HighAcc.volume, 3);
		Assert.Equal(0.5f, hub.HighDicc.volume, 3);
		Assert.Equal(0.5f, hub.LowAcc.volume, 3);
		Assert.Equal(0.5f, hub.LowDicc.volume, 3);

		hub.IsACCELARATING = false;
		Host.Step(0.02f);
		Assert.Equal(0f, hub.LowAcc.volume + hub.LowDicc.volume);
		Assert.Equal(0.5f, hub.HighAcc.volume, 3);

		hub.StopCarEngineSound();
		Assert.False(hub.HighAcc.isPlaying || hub.LowAcc.isPlaying || hub.HighDicc.isPlaying || hub.LowDicc.isPlaying);
	}
}
