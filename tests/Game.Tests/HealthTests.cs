/*
 * Tests of PlayerDamage in the full city: what death does to the ads and the HUD, how the health
 * bar and text follow damage, and what a police bullet costs. City builds the splash and city
 * scenes, sets health to 100 and steps once.
 */
using UnityEngine;
using Xunit;

public class HealthTests
{
	static PlayerDamage City()
	{
		Host.Reset();
		PlayerPrefs.SetInt("gang_Sound", 1);
		Host.Build(() => { Scene.Splash(); Scene.City(); Scene.WireAll(); });
		var player = GameObject.Find("mainPlayer").GetComponent<PlayerDamage>();
		player.health = 100;
		Host.Step(0.02f);
		return player;
	}

	[Fact]
	public void DeathShowsLossScreenAndInterstitialAndHidesBanner()
	{
		var player = City();
		// Exactly 100 damage is fatal.
		player.TakeDamage(100);
		Host.Step(0.02f);

		var ads = GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>();
		Assert.True(ads.interstitial.IsShown);
		Assert.False(ads.bannerView.IsShown);
		Assert.False(GoogleMobileAdsDemoScript.adscheck);
		Assert.True(player.youLossCanvas.enabled);
		Assert.False(player.joystick.activeSelf);
		Assert.False(player.punch.enabled);
		Assert.Null(player.GetComponent<CharacterController>());
		Assert.True(GameObject.Find("mainPlayer/GameObject").GetComponent<Animation>().IsPlaying("sam_death"));
	}

	[Fact]
	public void BarAndTextFollowDamageAndClampAtZero()
	{
		var player = City();
		// At full health the text shows "100" with no percent sign, while after damage it reads
		// "70 %".
		Assert.Equal("100", player.life.text);
		player.TakeDamage(30);
		Assert.Equal(0.7f, player.healthbar.fillAmount, 3);
		Assert.Equal("70 %", player.life.text);
		// 30 + 73 = 103, which would go past zero, so health, the bar and the text all stop at 0.
		player.TakeDamage(73);
		Assert.Equal(0f, player.health);
		Assert.Equal(0f, player.healthbar.fillAmount);
		Assert.Equal("0 %", player.life.text);
	}

	[Fact]
	public void PoliceBulletCostsFiveAndIsDestroyed()
	{
		var player = City();
		var bullet = Scene.Add<SphereCollider>("police/bullet");
		bullet.tag = "policebullet";
		// A policebullet-tagged collider entering the trigger costs 5 health, and the bullet is
		// destroyed by the next step.
		Host.Send(player.gameObject, "OnTriggerEnter", bullet);
		Host.Step(0.02f);
		Assert.Equal(95f, player.health);
		Assert.Equal("95", player.life.text);
		Assert.False(bullet.gameObject);
		Assert.True(GameObject.Find("mainPlayer/GameObject").GetComponent<Animation>().IsPlaying("sam_reaction"));
		Assert.False(player.youLossCanvas.enabled);
	}
}
