using UnityEngine;
using Xunit;

// Job 5: weapon switching on the play screen (PlayAreaUIControl.rightclick / leftclick).
public class WeaponTests
{
	// The play screen alone, on the given level, unarmed, out of any vehicle, nothing bought.
	static PlayAreaUIControl PlayArea(int level)
	{
		Host.Reset();
		PlayAreaUIControl ui = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			ui = Scene.Add<PlayAreaUIControl>("playarea");
			Scene.WireAll();
		});
		Host.Step(0.02f);
		// Start leaves these three as the scene has them: hidden (FireBullet's Start hides them).
		ui.pistolOJK.SetActive(false);
		ui.ak47OJK.SetActive(false);
		ui.rpgOJK.SetActive(false);
		PlayerPrefs.SetInt("GRAND_LEVEL", level);
		Hero.inCar_P_T = 0;
		shopscene.pistolparches = shopscene.ak47parches = shopscene.denis = 0;
		return ui;
	}

	static int Icon(PlayAreaUIControl ui)
	{
		return System.Array.FindIndex(ui.changeItem, i => i.enabled);
	}

	// The weapon in hand: its icon alone, its model alone (icons 1-5: pistol, ak47, rpg, shotgun,
	// machine gun), one action button (fire when armed, fight when not), and "gun" when given.
	static void Holds(PlayAreaUIControl ui, int icon, int? gun = null)
	{
		Assert.Equal(icon, Icon(ui));
		Assert.Single(ui.changeItem, i => i.enabled);
		GameObject[] models = { ui.pistolOJK, ui.ak47OJK, ui.rpgOJK, ui.shotgunOJK, ui.machineGunOJK };
		for (int m = 0; m < models.Length; m++) Assert.Equal(m + 1 == icon, models[m].activeSelf);
		Assert.Equal(icon != 0, ui.firingBT.enabled);
		Assert.Equal(icon == 0, ui.fightingBT.enabled);
		if (gun != null) Assert.Equal(gun, PlayerPrefs.GetInt("gun"));
	}

	[Fact]
	public void PistolBoughtInTheShopIsDrawnAndHolsteredOnThePlayScreen()
	{
		Host.Reset();
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		shopscene.pistolparches = shopscene.ak47parches = shopscene.denis = 0;
		Hero.inCar_P_T = 0;
		gamehandle.pistolUnlock = 1;
		PlayerPrefs.SetInt("Total_Money", 6000);
		GameObject.Find("Menu").GetComponent<shopscene>().equipBT();
		PlayerPrefs.SetInt("GRAND_LEVEL", 4);
		Host.LoadLevel("main");
		Host.Step(0.02f);
		var ui = GameObject.Find("playarea").GetComponent<PlayAreaUIControl>();

		ui.rightclick();
		Assert.Equal(1, Icon(ui));
		Assert.True(ui.pistolOJK.activeSelf);
		Assert.True(ui.firingBT.enabled);
		Assert.False(ui.fightingBT.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("gun"));

		ui.leftclick();
		Assert.Equal(0, Icon(ui));
		Assert.False(ui.pistolOJK.activeSelf);
		Assert.True(ui.fightingBT.enabled);
		Assert.Equal(1, shopscene.pistolparches);
	}

	[Fact]
	public void InACarNeitherButtonSwitches()
	{
		var ui = PlayArea(16);
		Hero.inCar_P_T = 1;
		FireBullet.ak47_run_firing = 1;
		ui.rightclick();
		ui.leftclick();
		Holds(ui, 0);
		Assert.Equal(1, FireBullet.ak47_run_firing);
	}

	[Fact]
	public void BelowLevel16OnlyBoughtWeaponsAreDrawn()
	{
		var ui = PlayArea(2);
		PlayerPrefs.SetInt("gun", 3);
		ui.rightclick();
		Holds(ui, 0, 0);

		// Levels 3-5 with nothing bought, and a level outside every band: the button does nothing.
		PlayerPrefs.SetInt("GRAND_LEVEL", 4);
		ui.rightclick();
		PlayerPrefs.SetInt("GRAND_LEVEL", 26);
		FireBullet.rpg_run_firing = 1;
		ui.rightclick();
		ui.leftclick();
		Holds(ui, 0, 0);
		Assert.Equal(1, FireBullet.rpg_run_firing);
	}

	[Fact]
	public void OnLevels16To25RightclickCyclesEveryWeapon()
	{
		var ui = PlayArea(20);
		FireBullet.ak47_run_firing = FireBullet.rpg_run_firing = FireBullet.pistol_run_firing = 1;
		ui.rightclick();
		Holds(ui, 1, 0);
		Assert.Equal(0, FireBullet.ak47_run_firing + FireBullet.rpg_run_firing + FireBullet.pistol_run_firing);
		ui.rightclick();
		Holds(ui, 2, 1);
		ui.rightclick();
		Holds(ui, 3, 2);
		ui.rightclick();
		Holds(ui, 4, 4);
		ui.rightclick();
		Holds(ui, 5, 3);
		ui.rightclick();
		Holds(ui, 0);
		Assert.True(ui.fightingBT.enabled);
	}

	[Fact]
	public void OnLevels6To15AnAk47NotBoughtIsSkipped()
	{
		var ui = PlayArea(10);
		shopscene.pistolparches = 1;
		PlayerPrefs.SetInt("Pack_Objeck", 1);
		ui.rightclick();
		Holds(ui, 1, 0);
		Assert.Equal(0, shopscene.pistolparches);
		ui.rightclick();
		Holds(ui, 4, 4);
		ui.rightclick();
		Holds(ui, 5, 3);
		// Back to the fist, the pistol ticket is handed back for the next round.
		ui.rightclick();
		Holds(ui, 0);
		Assert.Equal(1, shopscene.pistolparches);
	}

	[Fact]
	public void WithThePackTheFistRightclicksToTheShotgunOnLevels3To15()
	{
		foreach (int level in new[] { 4, 10 })
		{
			var ui = PlayArea(level);
			PlayerPrefs.SetInt("Pack_Objeck", 1);
			ui.rightclick();
			Holds(ui, 4, 4);
		}
	}

	[Fact]
	public void OnLevels7To15LeftclickStepsBackFromTheAk47ToThePistol()
	{
		var ui = PlayArea(10);
		shopscene.pistolparches = shopscene.ak47parches = 1;
		ui.rightclick();
		ui.rightclick();
		Holds(ui, 2, 1);
		ui.leftclick();
		Holds(ui, 1, 0);
		ui.leftclick();
		Holds(ui, 0);
		// From the fist the left button draws the ak47, and steps on back to the pistol.
		ui.leftclick();
		Holds(ui, 2, 1);
		ui.leftclick();
		Holds(ui, 1, 0);
	}

	[Fact]
	public void OnLevels3To5APackBuyerLeftclicksStraightToTheMachineGun()
	{
		var ui = PlayArea(4);
		shopscene.pistolparches = 1;
		shopscene.denis = 1;
		ui.leftclick();
		Holds(ui, 5, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("Pack_Objeck"));
		ui.leftclick();
		Holds(ui, 4, 4);
		ui.leftclick();
		Holds(ui, 1, 0);
	}
}
