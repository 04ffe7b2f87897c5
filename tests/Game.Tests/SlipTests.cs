/*
 * Three hand-built scenes check single code paths apart from the full city. The first builds
 * FireBullet alone with pistol prefabs and aims it at mafia 21. The second switches weapons left
 * from the shotgun on level 16. The third drives a tank into a gang member and then into a
 * fighting member.
 */
using UnityEngine;
using Xunit;

// The plain slips of the first commit (gaps.md section 4), each seen through the path that showed it.
public class SlipTests
{
	[Fact]
	public void PistolShotAtMafia21SwitchesOffItsOwnMarker()
	{
		Host.Reset();
		FireBullet fire = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			// FireBullet is added directly here, so WireAll supplies its camera and targets.
			fire = Scene.Add<FireBullet>("mainPlayer/GameObject/SpawnPoint");
			fire.Bullet = Host.Prefab("bullet");
			fire.Bullet.AddComponent<Rigidbody>();
			fire.Terrorist_Mozzel = Host.Prefab("flash");
			fire.Terrorist_Mozzel.AddComponent<Renderer>();
			Scene.WireAll();
		});
		// The camera looks away from every target left at the player's feet, towards mafia 21 only.
		fire.playercamera.transform.position = new Vector3(0, 0, 100);
		fire.m21.transform.position = new Vector3(0, 0, 110);
		// After the step the camera sees only mafia 21, ten units ahead.
		Host.Step(0.02f);
		PlayerPrefs.SetInt("gun", 0);
		FireBullet.dis_fire = 1;
		fire.FIRETIME = 0;

		fire.bulletfire();

		Assert.False(fire.buletarget_mafia21.enabled);
		Assert.True(fire.buletarget_mafia3.enabled);
	}

	[Fact]
	public void LeftclickFromShotgunOnLevel16ShowsOnlyTheRpg()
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
		PlayerPrefs.SetInt("GRAND_LEVEL", 16);
		Hero.inCar_P_T = 0;
		// Entry 4, the shotgun, is shown and entry 0 is hidden, so the left click starts from the
		// shotgun.
		ui.changeItem[0].enabled = false;
		ui.changeItem[4].enabled = true;
		ui.shotgunOJK.SetActive(true);

		ui.leftclick();

		Assert.True(ui.changeItem[3].enabled);
		Assert.True(ui.rpgOJK.activeSelf);
		Assert.False(ui.pistolOJK.activeSelf);
		Assert.False(ui.shotgunOJK.activeSelf);
		// On level 16 the left click lands on entry 3, the RPG: it shows only the RPG object and
		// stores gun 2.
		Assert.Equal(2, PlayerPrefs.GetInt("gun"));
	}

	[Fact]
	public void TankRunningIntoGangMemberKillsThatMember()
	{
		Host.Reset();
		GameObject tank = null, member = null, trigger = null, fighter = null;
		Host.Build(() =>
		{
			var driving = Scene.Add<Cardriving>("Tank");
			tank = driving.gameObject;
			driving.rb = tank.AddComponent<Rigidbody>();
			tank.AddComponent<Animation>();
			member = Scene.Make("Male_Character/kali (1)");
			member.tag = "mafia";
			member.AddComponent<Animation>();
			member.AddComponent<CharacterController>();
			trigger = Scene.Make("Male_Character/kali (1)/mafia_trigger");
			trigger.tag = "mafiatrigger";
			trigger.AddComponent<SphereCollider>();
			trigger.AddComponent<mafia_bag_gang_fight>();
			trigger.AddComponent<Animation>();
			// The trigger's canvas starts hidden, so the test can see the member's death switch it
			// on.
			trigger.AddComponent<Canvas>().enabled = false;
			fighter = Scene.Make("Male_Character/kali (2)");
			fighter.tag = "mafia_fight";
			fighter.AddComponent<Animation>().Play("kali_run");
			Scene.Add<SphereCollider>("Male_Character/kali (2)/mafia_trigger");
			Scene.Add<BGSound>("ForSound");
			Scene.WireAll();
		});

		// The collision carries only the member, with no contact point.
		Host.Send(tank, "OnCollisionEnter", new Collision(member));

		Assert.True(member.GetComponent<Animation>().IsPlaying("kali_death"));
		Assert.False(tank.GetComponent<Animation>().isPlaying);
		Assert.True(trigger.GetComponent<Canvas>().enabled);
		// The kill also stops the tank's animation and sets the trigger's policeHealth to 0.
		Assert.Equal(0f, trigger.GetComponent<mafia_bag_gang_fight>().policeHealth);

		// A fighting member is knocked back; its trigger sphere is off for 20 s.
		Host.Send(tank, "OnCollisionEnter", new Collision(fighter));
		var sphere = fighter.transform.Find("mafia_trigger").GetComponent<SphereCollider>();
		Assert.True(fighter.GetComponent<Animation>().IsPlaying("kali_receive"));
		Assert.False(sphere.enabled);
		// The knocked-back fighter's sphere comes back on once 20 s have passed.
		Host.Run(20.1f);
		Assert.True(sphere.enabled);
	}
}
