/*
 * Tests of hand-to-hand fighting. PlayerAnimationControl.allanim arms the player's hand, foot and
 * toe colliders, the hit scripts react when an armed limb touches a citizen or a gang member, and
 * each kill adds money and counts in gamehandle.citizen_kill. A gang fighter's trigger sends him
 * at the player, and his hand costs the player health. City builds the rig with colliders on both
 * hands, the foot and the toe, but hit scripts only on the hands and the foot.
 */
using UnityEngine;
using Xunit;

public class MeleeTests
{
	const string Rig = "mainPlayer/GameObject/Bind_Hips/";
	const string RightHand = Rig + "Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
	const string LeftHand = Rig + "Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand";
	const string Foot = Rig + "Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot";

	// The city with the player's rig: hands and foot carry their colliders and hit scripts; the
	// punch button's PlayerAnimationControl sits on "punch".
	static PlayerAnimationControl City(System.Action more = null)
	{
		Host.Reset();
		// Set before the build, together with the player's full health.
		Timer.timer = 5000f;
		PlayerAnimationControl punch = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			Scene.City();
			Scene.Make("mainPlayer").GetComponent<PlayerDamage>().health = 100;
			foreach (string limb in new[] { RightHand, LeftHand, Foot, Foot + "/Bind_RightToeBase" })
				Scene.Add<SphereCollider>(limb);
			Scene.Add<PlayerHandsControl>(RightHand);
			Scene.Add<PlayerHandsControl>(LeftHand);
			Scene.Add<PlayerFootControl>(Foot);
			punch = Scene.Add<PlayerAnimationControl>("punch");
			punch.allanimation = new[] { "sam_punch", "sam_kick", "sam_punch2" };
			punch.mainPlayer = GameObject.Find("mainPlayer/GameObject").GetComponent<Animation>();
			// Extra objects are added before WireAll so that it runs after they exist.
			more?.Invoke();
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return punch;
	}

	static GameObject Citizen(string name, string tag)
	{
		GameObject c = Scene.Make(name);
		c.tag = tag;
		// Citizens start at (0,0,1), so any walking shows as a change of position.
		c.transform.position = new Vector3(0, 0, 1);
		c.AddComponent<Animation>();
		c.AddComponent<CapsuleCollider>();
		return c;
	}

	[Fact]
	public void PunchKillsANamedCitizenAndItStopsWalking()
	{
		GameObject citizen = null;
		PlayerAnimationControl punch = City(() =>
		{
			citizen = Citizen("citizen29 (1)", "male_citizen");
			citizen.AddComponent<MaleFightControl>();
			citizen.AddComponent<WanderMale>();
		});
		// Money and the kill counter are set after the build and before any hit.
		PlayerPrefs.SetInt("Total_Money", 1000);
		gamehandle.citizen_kill = 0;
		Host.Run(0.2f);
		Vector3 walked = citizen.transform.position;
		// WanderMale has moved the citizen during the 0.2 s.
		Assert.NotEqual(new Vector3(0, 0, 1), walked);

		punch.allanim();
		GameObject hand = GameObject.Find(RightHand);
		Assert.True(hand.GetComponent<Collider>().enabled);
		Host.Send(hand, "OnTriggerEnter", citizen.GetComponent<Collider>());
		Host.Run(0.5f);

		Assert.False(citizen.GetComponent<WanderMale>().enabled);
		// A single hand hit stops the wanderer where it stood, counts one kill and raises money
		// from 1000 to 1100.
		Assert.Equal(walked, citizen.transform.position);
		Assert.Equal(1, gamehandle.citizen_kill);
		Assert.Equal(1100, PlayerPrefs.GetInt("Total_Money"));
		Host.Run(5f);
		// The body is removed within the next 5 s.
		Assert.False(citizen);
	}

	[Fact]
	public void AnAttackArmsTheLimbsForThreeAndAHalfSecondsAndEmptiesTheHands()
	{
		PlayerAnimationControl punch = City();
		string[] limbs = { RightHand, LeftHand, Foot, Foot + "/Bind_RightToeBase" };
		// All limbs start unarmed.
		foreach (string limb in limbs) Assert.False(GameObject.Find(limb).GetComponent<Collider>().enabled);
		punch.PistolFALSE.SetActive(true);
		// The pistol is shown and inCar_P_T is set to 1 so the test can see allanim hide the
		// weapons and clear the flag.
		Hero.inCar_P_T = 1;

		punch.allanim();
		foreach (string limb in limbs) Assert.True(GameObject.Find(limb).GetComponent<Collider>().enabled);
		Assert.False(punch.PistolFALSE.activeSelf || punch.ak47_weapon.activeSelf || punch.RPG_weapon.activeSelf);
		Assert.Contains(punch.mainPlayer.clip, new[] { "sam_punch", "sam_kick", "sam_punch2" });
		Assert.Equal(0, Hero.inCar_P_T);
		// Still armed at 3.4 s and unarmed by 3.6 s.
		Host.Run(3.4f);
		Assert.True(GameObject.Find(RightHand).GetComponent<Collider>().enabled);
		Host.Run(0.2f);
		foreach (string limb in limbs) Assert.False(GameObject.Find(limb).GetComponent<Collider>().enabled);

		// A second attack inside the window keeps them armed for its own three and a half seconds.
		punch.allanim();
		Host.Run(2f);
		punch.allanim();
		Host.Run(2f);
		// Two seconds after the second attack (four after the first) the limbs are still armed, so
		// the first attack's 3.5 s does not end the window. They are unarmed 3.6 s after the
		// second attack.
		foreach (string limb in limbs) Assert.True(GameObject.Find(limb).GetComponent<Collider>().enabled);
		Host.Run(1.6f);
		foreach (string limb in limbs) Assert.False(GameObject.Find(limb).GetComponent<Collider>().enabled);
	}

	[Fact]
	public void FourKicksKillAGangMemberWhoPaysTwoHundredOnce()
	{
		GameObject gang = null, trigger = null;
		PlayerAnimationControl punch = City(() =>
		{
			gang = Citizen("Male_Character/sam1", "mafia_fight");
			gang.AddComponent<CharacterController>();
			gang.AddComponent<mafia_bag_gang_fight>();
			trigger = Scene.Make("Male_Character/sam1/trigger");
			trigger.tag = "mafiatrigger";
			trigger.AddComponent<SphereCollider>();
		});
		var fight = gang.GetComponent<mafia_bag_gang_fight>();
		PlayerPrefs.SetInt("Total_Money", 1000);
		gamehandle.citizen_kill = 0;
		GameObject foot = GameObject.Find(Foot);

		punch.allanim();
		Host.Send(foot, "OnTriggerEnter", gang.GetComponent<Collider>());
		// One kick leaves the bar at 0.7. The loop adds three more kicks, one per frame.
		Assert.Equal(0.7f, fight.maleHealthBar.size, 3);
		Assert.Equal("sam_reaction", gang.GetComponent<Animation>().clip);
		for (int i = 0; i < 3; i++) { Host.Step(0.02f); Host.Send(foot, "OnTriggerEnter", gang.GetComponent<Collider>()); }
		Host.Run(1f);

		// The reward is paid once: 1000 becomes 1200 and the kill counts once.
		Assert.Equal(1200, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, gamehandle.citizen_kill);
		// The dead fighter's trigger collider is off, his CharacterController is removed and he
		// plays the death clip. He is gone within 3.1 s.
		Assert.False(trigger.GetComponent<SphereCollider>().enabled);
		Assert.Null(gang.GetComponent<CharacterController>());
		Assert.Equal("sam_death", gang.GetComponent<Animation>().clip);
		Host.Run(2.1f);
		Assert.False(gang);
	}

	[Fact]
	public void CitizensOffTheWanderListsStopTheirPathWalk()
	{
		GameObject man = null, woman = null;
		PlayerAnimationControl punch = City(() =>
		{
			// The path has one point, 50 ahead, which both walkers share.
			Scene.Make("path/p1").transform.position = new Vector3(0, 0, 50);
			man = Citizen("citizen3", "male_citizen");
			man.AddComponent<MaleFightControl>();
			woman = Citizen("citizen5", "girl_citizen");
			woman.AddComponent<GirlFightControl>();
			foreach (GameObject c in new[] { man, woman })
				c.AddComponent<CharacterWalking>().pathGroup = GameObject.Find("path").transform;
		});
		PlayerPrefs.SetInt("Total_Money", 0);
		gamehandle.citizen_kill = 0;
		Host.Run(0.2f);

		punch.allanim();
		Host.Send(GameObject.Find(LeftHand), "OnTriggerEnter", man.GetComponent<Collider>());
		Host.Send(GameObject.Find(Foot), "OnTriggerEnter", woman.GetComponent<Collider>());
		Vector3 manAt = man.transform.position, womanAt = woman.transform.position;
		Host.Run(0.5f);

		// Both walkers are switched off and frozen, and the two kills add 100 each to a starting
		// 0.
		Assert.False(man.GetComponent<CharacterWalking>().enabled || woman.GetComponent<CharacterWalking>().enabled);
		Assert.Equal(manAt, man.transform.position);
		Assert.Equal(womanAt, woman.transform.position);
		Assert.Equal(2, gamehandle.citizen_kill);
		Assert.Equal(200, PlayerPrefs.GetInt("Total_Money"));
	}

	[Fact]
	public void AGangFighterRunsAtThePlayerPunchesAndHisHandHurts()
	{
		GameObject fighter = null, hand = null, other = null;
		City(() =>
		{
			// Another gang member elsewhere shares the tag; the trigger moves its own fighter.
			other = Citizen("Male_Character/sam1", "mafia_fight");
			other.transform.position = new Vector3(20, 0, 0);
			fighter = Citizen("Male_Character/sam2", "mafia_fight");
			fighter.transform.position = new Vector3(0, 0, 5);
			// Four cubes in front of the player, 0.3 to 1.2 along z.
			for (int i = 1; i <= 4; i++) Scene.Make("mainPlayer/Cube_" + i).transform.position = new Vector3(0, 0, 0.3f * i);
			Scene.Add<PoliceShootTrigger>("Male_Character/sam2/mafia_trigger").Who = 1;
			hand = Scene.Make("Male_Character/sam2/hand");
			hand.AddComponent<policehandfight>();
		});
		GameObject player = GameObject.Find("mainPlayer");
		var damage = player.GetComponent<PlayerDamage>();
		Collider body = player.GetComponent<Collider>();
		GameObject trigger = GameObject.Find("Male_Character/sam2/mafia_trigger");

		Host.Send(trigger, "OnTriggerEnter", body);
		// Up to 150 frames (3 s), sending OnTriggerStay each frame until the fighter starts his
		// punch.
		for (int i = 0; i < 150 && !fighter.GetComponent<Animation>().IsPlaying("sam_punch"); i++)
		{
			Host.Send(trigger, "OnTriggerStay", body);
			Host.Step(0.02f);
		}
		Assert.True(fighter.GetComponent<Animation>().IsPlaying("sam_punch"));
		// Starting at z = 5, he stops between 0.3 and 0.6.
		Assert.InRange(fighter.transform.position.z, 0.3f, 0.6f);
		Assert.Equal(new Vector3(20, 0, 0), other.transform.position);
		// The other gang member neither moves nor gets a clip.
		Assert.Null(other.GetComponent<Animation>().clip);

		Host.Send(hand, "OnTriggerEnter", body);
		// The hand's hit costs 10, which leaves the bar at 0.9 and plays the player's reaction
		// clip.
		Assert.Equal(90f, damage.health);
		Assert.Equal(0.9f, damage.healthbar.fillAmount, 3);
		Assert.Equal("sam_reaction", GameObject.Find("mainPlayer/GameObject").GetComponent<Animation>().clip);
	}
}
