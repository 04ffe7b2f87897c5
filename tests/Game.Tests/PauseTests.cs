/*
 * Loads the Splash scene and then the main scene through Host.LevelLoader and works the play
 * area's pause menu. It checks that pause stops time and sound, and that resume, restart and home
 * each put the time scale back to 1. Resume restarts the police siren only when both
 * gamehandle.p_sairan_lvl20 and a GRAND_LEVEL of 20 hold, and it reads both live at the moment it
 * is called.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	static PlayAreaUIControl Play(int level)
	{
		Host.Reset();
		// The loader must be set before the first LoadLevel, or the host has no way to build a
		// scene.
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		PlayerPrefs.SetInt("GRAND_LEVEL", level);
		Host.LoadLevel("main");
		Host.Step(0.02f);
		// A step after each load lets the loaded scene run once before the play area is looked up.
		return GameObject.Find("playarea").GetComponent<PlayAreaUIControl>();
	}

	[Fact]
	public void PauseResumeRestartAndHome()
	{
		gamehandle.p_sairan_lvl20 = 0;
		PlayAreaUIControl play = Play(1);
		BGSound sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		Assert.False(play.pause_Canvas.enabled);

		play.pauseBT();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(play.pause_Canvas.enabled);
		play.resumeBT();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(play.pause_Canvas.enabled);
		Assert.True(sound.PlayAreaSound[1].isPlaying);

		play.pauseBT();
		Assert.False(sound.PlayAreaSound[1].isPlaying);
		play.restartBT();
		Assert.Equal(1f, Time.timeScale);
		Host.Step(0.02f);
		Assert.Equal("main", Host.Level);
		// Restart replaces the scene, so the old play area is destroyed and the new one must be
		// looked up again.
		Assert.False(play);

		play = GameObject.Find("playarea").GetComponent<PlayAreaUIControl>();
		Host.Step(0.02f);
		play.pauseBT();
		play.HomeBT();
		Assert.Equal(1f, Time.timeScale);
		Host.Step(0.02f);
		Assert.Equal("Splash", Host.Level);
		Assert.NotNull(GameObject.Find("Menu"));
	}

	[Fact]
	public void ResumeBringsTheSirenBackOnlyOnLevel20()
	{
		gamehandle.p_sairan_lvl20 = 1;
		PlayAreaUIControl play = Play(19);
		BGSound sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		// The siren is started by hand so the test can see whether pause stops it and resume
		// brings it back.
		sound.policesirenPlay();
		play.pauseBT();
		Assert.False(sound.policeCarsiner.isPlaying);
		play.resumeBT();
		Assert.False(sound.policeCarsiner.isPlaying);

		// GRAND_LEVEL is changed without reloading, which shows that resume reads the pref at call
		// time.
		PlayerPrefs.SetInt("GRAND_LEVEL", 20);
		play.pauseBT();
		play.resumeBT();
		Assert.True(sound.policeCarsiner.isPlaying);

		gamehandle.p_sairan_lvl20 = 0;
		play.pauseBT();
		play.resumeBT();
		Assert.False(sound.policeCarsiner.isPlaying);
	}
}
