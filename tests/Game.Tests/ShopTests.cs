/*
 * Opens the Splash menu through the host loader and works its weapon shop. On the first launch the
 * prefs are seeded: money 1000, level 1, music and sound on. Later launches keep saved values.
 * leftweapon and rightweapon step through the Big_Gun entries, showing the lock and arrows and
 * writing the gun pref. Equip buys the shown gun only when it is unlocked, not owned and
 * affordable.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	static shopscene OpenShop()
	{
		Host.Reset();
		Host.LevelLoader = Scene.Load;
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		return GameObject.Find("Menu").GetComponent<shopscene>();
	}

	[Fact]
	public void FirstLaunchSeedsOnceAndTheShopSellsTheShownWeaponAndThePack()
	{
		shopscene shop = OpenShop();
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("GRAND_LEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("gang_Sound"));
		Assert.Equal("1000", shop.totalmoney.text);

		PlayerPrefs.SetInt("Total_Money", 130000);
		// With the AK47 unlocked and 130000 to spend, one left step shows it with its price and
		// lock.
		gamehandle.ak47Unlock = 1;
		shop.leftweapon();
		Assert.True(shop.Big_Gun[1].enabled && shop.ak47priceTXT.enabled && shop.gunlock.enabled);
		shop.equipBT();
		// An AK47_PURCHASE value of 3 marks it owned, and the gun pref switches to it.
		Assert.Equal(3, PlayerPrefs.GetInt("AK47_PURCHASE"));
		Assert.Equal(1, PlayerPrefs.GetInt("gun"));
		Assert.False(shop.gunlock.enabled);
		shop.Buy_packBT();
		shop.Buy_packBT();
		Assert.Equal(1, PlayerPrefs.GetInt("Pack_Objeck"));
		Host.Step(0.02f);
		// The shown balance updates after a step: 130000 minus 108000 spent on the gun and the
		// pack leaves 22000.
		Assert.Equal("22000", shop.totalmoney.text);

		// The next launch seeds nothing again.
		Host.LoadLevel("Splash");
		Host.Step(0.02f);
		// A second launch leaves the saved 22000 alone instead of seeding 1000 again.
		Assert.Equal(22000, PlayerPrefs.GetInt("Total_Money"));
	}

	[Fact]
	public void EquipRefusesAWeaponThatIsLockedOwnedOrTooDear()
	{
		shopscene shop = OpenShop();
		PlayerPrefs.SetInt("Total_Money", 100000);
		gamehandle.pistolUnlock = 0;
		// The pistol is refused while it is locked, and again with 4999, which is below its price.
		shop.equipBT();
		Assert.Equal(0, PlayerPrefs.GetInt("PISTOL_PURCHASE"));

		gamehandle.pistolUnlock = 1;
		PlayerPrefs.SetInt("Total_Money", 4999);
		shop.equipBT();
		Assert.Equal(0, PlayerPrefs.GetInt("PISTOL_PURCHASE"));

		PlayerPrefs.SetInt("Total_Money", 100000);
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		shop.equipBT();
		// An owned pistol is equipped at no cost and shown as Big_Gun 0.
		Assert.Equal(100000, PlayerPrefs.GetInt("Total_Money"));
		Assert.True(shop.Big_Gun[0].enabled);
	}

	[Fact]
	public void TheLockIconFollowsTheShownGun()
	{
		shopscene shop = OpenShop();
		Assert.True(shop.gunlock.enabled);
		Assert.False(shop.rightweapon1.enabled);
		PlayerPrefs.SetInt("AK47_PURCHASE", 3);

		shop.leftweapon();
		Host.Step(0.02f);
		// An owned AK47 shows no lock and becomes the gun pref 1.
		Assert.False(shop.gunlock.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("gun"));

		shop.leftweapon();
		Host.Step(0.02f);
		Assert.True(shop.Big_Gun[2].enabled && shop.gunlock.enabled);
		// The third gun is locked, so the gun pref is set to 100, and the left arrow hides at the
		// end of the list.
		Assert.Equal(100, PlayerPrefs.GetInt("gun"));
		Assert.False(shop.leftweaspon1.enabled);

		shop.rightweapon();
		shop.rightweapon();
		Host.Step(0.02f);
		Assert.True(shop.Big_Gun[0].enabled && shop.gunlock.enabled && shop.leftweaspon1.enabled);
		Assert.False(shop.rightweapon1.enabled);
		// Stepping back to gun 0 shows the lock again and leaves the gun pref at 100.
		Assert.Equal(100, PlayerPrefs.GetInt("gun"));
	}
}
