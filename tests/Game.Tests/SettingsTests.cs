/*
 * Works the menu's settings panel on the Splash scene. Opening it stops time and shows the panel;
 * cancel restarts time and hides it. Music and sound switches store 0 or 1 in gang_Music and
 * gang_Sound, swap their on and off icons, and start or stop the matching audio. The second test
 * stores both as 0 before launch to check that the menu starts in the off state and that the sound
 * methods stay silent.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SettingsPauseTheMenuAndSwitchMusicAndSound()
	{
		Host.Reset();
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		var shop = GameObject.Find("Menu").GetComponent<shopscene>();
		var sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		Assert.True(sound.BackGroundSound.isPlaying);

		shop.settingMenuBT();
		// Opening settings pauses the game by setting the time scale to 0.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(shop.splashSettingMenu.enabled);

		shop.MusicOffClick();
		shop.SoundOffClick();
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Music"));
		Assert.Equal(0, PlayerPrefs.GetInt("gang_Sound"));
		Assert.False(sound.BackGroundSound.isPlaying);
		Assert.True(shop.M_OffIng.enabled && shop.s_OffIng.enabled);
		Assert.False(shop.M_OnImg.enabled || shop.s_OnImg.enabled);
		// The button sound is stopped by hand, so the next check shows whether cancel plays it
		// again with sound switched off.
		sound.BTSound.Stop();
		shop.cancleBT();
		Assert.False(sound.BTSound.isPlaying);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(shop.splashSettingMenu.enabled);

		shop.MusicOnClick();
		shop.SoundOnClick();
		Assert.True(sound.BackGroundSound.isPlaying);
		Assert.True(shop.M_OnImg.enabled && shop.s_OnImg.enabled);
		Assert.False(shop.M_OffIng.enabled || shop.s_OffIng.enabled);
		shop.settingMenuBT();
		// With sound back on, opening settings plays the button sound.
		Assert.True(sound.BTSound.isPlaying);
	}

	[Fact]
	public void ALaunchWithMusicAndSoundOffShowsThemOffAndStaysSilent()
	{
		Host.Reset();
		PlayerPrefs.SetInt("123456", 100);
		PlayerPrefs.SetInt("gang_Music", 0);
		PlayerPrefs.SetInt("gang_Sound", 0);
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		var shop = GameObject.Find("Menu").GetComponent<shopscene>();
		var sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		Assert.True(shop.M_OffIng.enabled && shop.M_BigImg.enabled && shop.s_OffIng.enabled && shop.S_BigImg.enabled);
		Assert.False(shop.M_OnImg.enabled || shop.s_OnImg.enabled);

		shop.leftweapon();
		// Each of these calls would make a sound if sound were on; with both prefs at 0, none of
		// the checked sources play.
		sound.PlayareaPlay1();
		sound.PistolPlay();
		sound.StartCarEngineSound();
		Assert.False(sound.BackGroundSound.isPlaying || sound.BTSound.isPlaying || sound.PlayAreaSound[1].isPlaying
			|| sound.PistolSound.isPlaying || sound.HighAcc.isPlaying);
	}
}
