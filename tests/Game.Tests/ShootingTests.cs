/*
 * Exercises the player's FireBullet weapons, rockets and armed policemen in a city scene. City
 * builds the scene for a chosen gun pref, fills the bullet, rocket and muzzle-flash prefabs, and
 * runs the test's extra setup inside the build, so that its objects are wired too. Target fills
 * FireBullet's numbered target fields (c, other, buletarget_czn, redtarget_czn) by reflection.
 * Shots counts live shots by tag, and Hit delivers a collision at the target's position. Because
 * FireBullet's firing flags are static, City zeroes them before each build.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShootingTests
{
	// The city with the player's gun: the bullet and rocket prefabs, and every target renderer of
	// the aim assist out of the camera's view until a test places one, but for a walker of the
	// "w" set far down the street (the city always has one of them in view: the aim assist's
	// second chain drops dis_fire in a frame where none is and the first chain does not aim).
	static FireBullet City(int gun, System.Action more = null)
	{
		Host.Reset();
		Timer.timer = 5000f;
		PlayerPrefs.SetInt("gun", gun);
		// pistol_run_firing and dis_fire are static, so a value left by one test would change the
		// aim assist in the next.
		FireBullet.pistol_run_firing = FireBullet.dis_fire = 0;
		FireBullet fire = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			Scene.City();
			Scene.Make("mainPlayer").GetComponent<PlayerDamage>().health = 100;
			fire = Scene.Make("mainPlayer/GameObject/SpawnPoint").GetComponent<FireBullet>();
			// Prefab tags each prefab with its own name, so Shots can later find copies by tag.
			fire.Bullet = Prefab<DestroyBullet>("bullet");
			fire.rocketbull = Prefab<RPGbulletDestroy>("rocket");
			fire.Terrorist_Mozzel = Host.Prefab("flash");
			fire.Terrorist_Mozzel.AddComponent<MeshRenderer>();
			fire.maincamera1 = Scene.Make("mainPlayer/Camera");
			fire.maincamera1.AddComponent<Animation>();
			// The extra setup runs before WireAll, so whatever it creates is wired like the rest
			// of the city.
			more?.Invoke();
			Scene.WireAll();
			// Only renderers that are direct children of the spawn point are moved; those placed
			// by Target have their own parent and stay where the test put them.
			foreach (FieldInfo f in typeof(FireBullet).GetFields().Where(f => f.FieldType == typeof(Renderer)))
				if (((Renderer)f.GetValue(fire)).transform.parent == fire.transform)
					((Renderer)f.GetValue(fire)).transform.position = new Vector3(0, -1000, 0);
			// The "w" walker sits at z = 200, far along the street.
			fire.c1w.transform.position = fire.other1w.position = new Vector3(0, 0, 200);
		});
		return fire;
	}

	/// <summary>
	/// A Rigidbody and SphereCollider let a copy move and collide; T is the shot's own behaviour.
	/// </summary>
	static GameObject Prefab<T>(string name) where T : Component
	{
		GameObject p = Host.Prefab(name);
		p.tag = name;
		p.AddComponent<Rigidbody>();
		p.AddComponent<SphereCollider>();
		p.AddComponent<T>();
		return p;
	}

	// A citizen standing at the spot, with its renderer and aim marker as the aim assist's
	// target number n.
	static GameObject Target(FireBullet fire, int n, string name, string tag, Vector3 at)
	{
		GameObject c = Scene.Make(name);
		c.tag = tag;
		c.AddComponent<Animation>();
		c.AddComponent<CapsuleCollider>();
		// The field names are built from n, so n must match an existing numbered field: otherwise
		// GetField returns null and SetValue throws a NullReferenceException.
		typeof(FireBullet).GetField("c" + n).SetValue(fire, c.AddComponent<SkinnedMeshRenderer>());
		typeof(FireBullet).GetField("other" + n).SetValue(fire, c.transform);
		typeof(FireBullet).GetField("buletarget_czn" + n).SetValue(fire, Scene.Add<RawImage>(name + "/blue"));
		typeof(FireBullet).GetField("redtarget_czn" + n).SetValue(fire, Scene.Add<RawImage>(name + "/red"));
		c.transform.position = at;
		return c;
	}

	static GameObject[] Shots(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

	static void Hit(GameObject shot, GameObject target)
	{
		// The contact point lies on the target and carries the shot's collider, as a real bullet
		// hit would.
		Host.Send(shot, "OnCollisionEnter", new Collision(target, new ContactPoint(target.transform.position, Vector3.up, shot.GetComponent<Collider>())));
	}

	// Whether the transform looks at the point (at its own height when level).
	static bool Faces(Transform t, Vector3 point, bool level = false)
	{
		if (level) point.y = t.position.y;
		// A dot product above 0.9999 means the forward vector is within about 0.8 degrees of the
		// direction to the point.
		return Vector3.Dot(t.forward, (point - t.position).normalized) > 0.9999f;
	}

	[Fact]
	public void ThePistolAimsAtTheCitizenInViewKillsItAndPays()
	{
		GameObject citizen = null;
		FireBullet fire = City(0, () =>
		{
			Scene.Make("path/p1").transform.position = new Vector3(30, 0, 40);
			citizen = Target(Scene.Make("mainPlayer/GameObject/SpawnPoint").GetComponent<FireBullet>(), 1, "citizen1", "male_citizen", new Vector3(3, 0, 10));
			citizen.AddComponent<MaleFightControl>();
			citizen.AddComponent<CharacterWalking>().pathGroup = Scene.Make("path").transform;
		});
		// Speed 0 keeps the citizen at (3, 0, 10), so the aim can be checked against a fixed spot.
		citizen.GetComponent<CharacterWalking>().speed = 0;
		PlayerPrefs.SetInt("Total_Money", 1000);
		gamehandle.citizen_kill = 0;
		Host.Step(0.02f);

		fire.bulletfire();
		Assert.Single(Shots("bullet"));
		// The pistol fires at most once a second, so the second shot waits 1.02 s.
		Host.Run(1.02f);
		fire.bulletfire();
		Host.Step(0.02f);
		GameObject shot = Shots("bullet").Last();
		Assert.Equal(2, Shots("bullet").Length);
		Assert.True(Faces(shot.transform, citizen.transform.position));
		// The camera turns on the level plane only, while the bullet itself points straight at the
		// citizen.
		Assert.True(Faces(fire.maincamera1.transform, citizen.transform.position, true));

		Hit(shot, citizen);
		Host.Step(0.02f);
		Assert.False(shot);
		Assert.False(citizen.GetComponent<CharacterWalking>().enabled);
		Assert.Equal(1, gamehandle.citizen_kill);
		// The kill pays 100: 1000 becomes 1100.
		Assert.Equal(1100, PlayerPrefs.GetInt("Total_Money"));
		Host.Run(5f);
		// The dead citizen is removed within 5 s.
		Assert.False(citizen);
	}

	[Fact]
	public void TheAimAssistTurnsToTheFirstVisibleTargetWithinTwentyUnits()
	{
		FireBullet fire = City(0);
		Host.Build(() =>
		{
			// Citizen 1 at (10, 0, 2) is outside the camera view; citizen 2 at (-4, 3, 12) is 13
			// units away (the square root of 16 + 9 + 144), which is inside 20.
			Target(fire, 1, "citizen1", "male_citizen", new Vector3(10, 0, 2));
			Target(fire, 2, "citizen2", "male_citizen", new Vector3(-4, 3, 12));
		});
		FireBullet.pistol_run_firing = 1;
		Host.Step(0.02f);
		Assert.False(fire.IsVisibleFrom(fire.c1, fire.playercamera));
		Assert.True(Faces(fire.maincamera1.transform, new Vector3(-4, 3, 12), true));
		Assert.Equal(1, FireBullet.dis_fire);
		// With the far walker moved away too, dis_fire still stays 1.
		fire.c1w.transform.position = new Vector3(0, -1000, 0);
		Host.Step(0.02f);
		Assert.Equal(1, FireBullet.dis_fire);

		// At z = 25 citizen 2 is visible but beyond 20 units, so the camera keeps facing +z and
		// dis_fire stays 0.
		fire.c2.transform.position = new Vector3(0, 0, 25);
		fire.maincamera1.transform.rotation = Quaternion.identity;
		FireBullet.dis_fire = 0;
		Host.Step(0.02f);
		Assert.True(fire.IsVisibleFrom(fire.c2, fire.playercamera));
		Assert.Equal(0, FireBullet.dis_fire);
		Assert.Equal(new Vector3(0, 0, 1), fire.maincamera1.transform.forward);
	}

	[Fact]
	public void ThePistolFiresOnceASecondAndTheRifleUntilTheButtonIsReleased()
	{
		FireBullet fire = City(0);
		Host.Run(0.2f);
		// Firing hides joy until the button is released.
		fire.bulletfire();
		Assert.False(fire.joy.activeSelf);
		Host.Run(0.5f);
		// Only 0.5 s after the first shot, this press adds no bullet.
		fire.bulletfire();
		Assert.Single(Shots("bullet"));
		Host.Run(0.5f);
		fire.bulletfire();
		Assert.Equal(2, Shots("bullet").Length);
		fire.bulletfireStop();
		Assert.True(fire.joy.activeSelf);

		PlayerPrefs.SetInt("gun", 1);
		Host.Run(1f);
		fire.bulletfire();
		Host.Run(0.5f);
		Assert.True(fire.ak47.activeSelf);
		// After half a second of holding with the rifle (gun 1), 7 or 8 bullets exist in all.
		Assert.InRange(Shots("bullet").Length, 7, 8);
		fire.bulletfireStop();
		int fired = Shots("bullet").Length;
		Host.Run(0.5f);
		// Once the button is released, no more bullets appear.
		Assert.Equal(fired, Shots("bullet").Length);
	}

	[Fact]
	public void TheShotgunAndMachineGunSwitchOffTheMarkerOfTheGangsterTheyAimAt()
	{
		// Guns 4 and 3 are checked in turn, each in a freshly built city.
		foreach (int gun in new[] { 4, 3 })
		{
			FireBullet fire = City(gun);
			// Mafia 21 is placed 15 units in front, within the aim assist's range.
			fire.m21.transform.position = new Vector3(0, 0, 15);
			FireBullet.dis_fire = 1;
			Host.Step(0.02f);

			fire.bulletfire();
			Host.Run(1.5f);
			// Only the aimed gangster's blue marker turns off; mafia 3's stays on.
			Assert.False(fire.buletarget_mafia21.enabled);
			Assert.True(fire.buletarget_mafia3.enabled);
		}
	}

	[Fact]
	public void TheRocketFliesAtTheCitizenInViewAndBlowsItUp()
	{
		FireBullet fire = City(2);
		GameObject citizen = null;
		Host.Build(() =>
		{
			citizen = Target(fire, 2, "citizen29 (3)", "male_citizen", new Vector3(-5, 0, 15));
			citizen.AddComponent<MaleFightControl>();
			citizen.AddComponent<WanderMale>().speed = 0;
		});
		PlayerPrefs.SetInt("Total_Money", 1000);
		gamehandle.citizen_kill = 0;
		FireBullet.dis_fire = 1;
		Host.Step(0.02f);

		fire.bulletfire();
		// Gun 2 fires one rocket from rpg_point, pointed at the citizen.
		GameObject rocket = Shots("rocket").Single();
		Assert.True(fire.RPG.activeSelf);
		Assert.Equal(fire.rpg_point.transform.position, rocket.transform.position);
		Assert.True(Faces(rocket.transform, citizen.transform.position));
		Host.Step(0.02f);
		Hit(rocket, citizen);
		Host.Step(0.02f);

		Assert.False(rocket);
		Assert.False(citizen.GetComponent<WanderMale>().enabled);
		Assert.NotNull(GameObject.Find("Bomb_Blast(Clone)"));
		Assert.Equal(1, gamehandle.citizen_kill);
		// A rocket kill pays 200: 1000 becomes 1200.
		Assert.Equal(1200, PlayerPrefs.GetInt("Total_Money"));
		Host.Run(7f);
		// The citizen is removed within 7 s.
		Assert.False(citizen);
	}

	[Fact]
	public void ARocketExplodesWhereItHitsOrEndsAfterItsTimeOut()
	{
		GameObject rocket = null, other = null;
		Host.Reset();
		Host.Build(() =>
		{
			var flying = Scene.Add<Rocket>("rocket");
			flying.explosion = Host.Prefab("explosion");
			Scene.Add<ParticleEmitter>("rocket/trail");
			rocket = flying.gameObject;
			other = Scene.Add<Rocket>("rocket2").gameObject;
		});
		Host.Step(0.02f);
		// The contact at (1, 2, 3) with a normal of +x sets both where the blast appears and which
		// way it points.
		Host.Send(rocket, "OnCollisionEnter", new Collision(Scene.Make("wall"), new ContactPoint(new Vector3(1, 2, 3), Vector3.right, null)));
		GameObject blast = GameObject.Find("explosion(Clone)");
		Assert.Equal(new Vector3(1, 2, 3), blast.transform.position);
		Assert.Equal(Vector3.right, blast.transform.up);
		GameObject trail = GameObject.Find("trail");
		// The trail stops emitting on impact, and it is still there one step later, when the
		// rocket itself is gone.
		Assert.False(trail.GetComponent<ParticleEmitter>().emit);
		Host.Step(0.02f);
		Assert.False(rocket);
		Assert.True(trail);
		Host.Run(2.9f);
		// A rocket that hits nothing lasts 3 s: it is still present at 2.92 s and gone by 3.02 s.
		Assert.True(other);
		Host.Run(0.1f);
		Assert.False(other);
	}

	[Fact]
	public void ShootingTheLevel17CitizenFailsTheLevelWhateverTheShot()
	{
		// Each shot kind in turn (bullet, helicopter bullet, rocket) must fail the level the same
		// way.
		foreach (var shot in new System.Func<GameObject>[] { () => Prefab<DestroyBullet>("bullet"), () => Prefab<Heli_bullet>("heli"), () => Prefab<RPGbulletDestroy>("rocket") })
		{
			City(0, () => Scene.Make("HelicopterModel"));
			GameObject citizen = Scene.Make("lvl17_citizen");
			citizen.tag = "lvl17_czn";
			citizen.AddComponent<Animation>();
			GameObject bullet = (GameObject)Object.Instantiate(shot(), Vector3.zero, Quaternion.identity);
			Host.Step(0.02f);
			Hit(bullet, citizen);

			var handle = GameObject.Find("MapCamera").GetComponent<gamehandle>();
			var timer = handle.GetComponent<Timer>();
			Assert.True(handle.levelcompoletedCANVAS.enabled && handle.badIMG.enabled);
			Assert.True(timer.lvl_homeBT.enabled);
			Assert.False(timer.lvl_continueBT.enabled);
			Assert.Equal(0f, Time.timeScale);
		}
	}

	// The officer "policeman" with his firing trigger and police car.
	static GameObject Policeman()
	{
		GameObject police = Scene.Make("policeman");
		police.tag = "policeman";
		police.AddComponent<Animation>();
		police.AddComponent<CharacterController>();
		// The policeman starts at 50 health.
		police.AddComponent<policefight>().mafiahealth = 50;
		police.GetComponent<policefight>().policeCAr = Scene.Make("police_car");
		GameObject trigger = Scene.Make("policeman/firing_trigger");
		trigger.tag = "policeman/firing_trigger";
		trigger.AddComponent<SphereCollider>();
		var shoot = trigger.AddComponent<police_shoot>();
		shoot.mafia = police;
		shoot.mainplayer = Scene.Make("mainPlayer").transform;
		shoot.mafiashooting = police.GetComponent<Animation>();
		shoot.bullet = Prefab<Rigidbody>("policebullet");
		shoot.Terrorist_Mozzel = Host.Prefab("police_flash");
		shoot.Terrorist_Mozzel.AddComponent<MeshRenderer>();
		police.transform.position = new Vector3(0, 0, 8);
		return police;
	}

	[Fact]
	public void ThePoliceShootEveryThreeSecondsWhileThePlayerIsInRange()
	{
		GameObject police = null;
		City(0, () => police = Policeman());
		GameObject trigger = GameObject.Find("policeman/firing_trigger"), player = GameObject.Find("mainPlayer");
		Collider body = player.GetComponent<Collider>();
		Host.Step(0.02f);

		// 200 steps of 0.02 s make 4 s inside the trigger, which is long enough for two shots
		// three seconds apart.
		for (int i = 0; i < 200; i++) { Host.Send(trigger, "OnTriggerStay", body); Host.Step(0.02f); }
		Assert.Equal(2, Shots("policebullet").Length);
		Assert.Equal("police_firing", police.GetComponent<Animation>().clip);
		Host.Send(player, "OnTriggerEnter", Shots("policebullet")[0].GetComponent<Collider>());
		Host.Step(0.02f);
		// One police bullet costs 5 health, from 100 to 95, and that bullet is removed.
		Assert.Equal(95f, player.GetComponent<PlayerDamage>().health);
		Assert.Single(Shots("policebullet"));

		Host.Send(trigger, "OnTriggerExit", body);
		// Leaving the trigger hides the gun and clears the firing clip.
		Assert.False(trigger.GetComponent<police_shoot>().gun.activeSelf);
		Assert.Null(police.GetComponent<Animation>().clip);
	}

	[Fact]
	public void TwoShotsKillAPolicemanWhoStopsFiring()
	{
		GameObject police = null;
		City(0, () => police = Policeman());
		Host.Step(0.02f);
		FireBullet.pistol_run_firing = 1;
		GameObject[] bullets = { (GameObject)Object.Instantiate(Prefab<DestroyBullet>("bullet"), Vector3.zero, Quaternion.identity), (GameObject)Object.Instantiate(Prefab<DestroyBullet>("bullet"), Vector3.zero, Quaternion.identity) };
		Host.Step(0.02f);

		Hit(bullets[0], police);
		Assert.False(GameObject.Find("policeman/firing_trigger").GetComponent<SphereCollider>().enabled);
		// One pistol hit takes 35 health (50 to 15) and switches off the firing trigger, so the
		// second hit kills.
		Assert.Equal(15f, police.GetComponent<policefight>().mafiahealth);
		Assert.Equal("police_reaction", police.GetComponent<Animation>().clip);
		Hit(bullets[1], police);
		Host.Step(0.02f);

		Assert.Equal("police_death", police.GetComponent<Animation>().clip);
		// The death clears pistol_run_firing and drops a coin.
		Assert.Equal(0, FireBullet.pistol_run_firing);
		Assert.NotNull(GameObject.Find("money(Clone)"));
		Assert.Null(police.GetComponent<CharacterController>());
		Host.Run(3f);
		// The policeman is removed by 3 s and his car by 5 s.
		Assert.False(police);
		Host.Run(2f);
		Assert.False(GameObject.Find("police_car"));
	}

	[Fact]
	public void AnOfficerOfTheLevel8GroupDiesAndPaysOnALevelWithoutAPolicemansTrigger()
	{
		GameObject police = null;
		City(0, () =>
		{
			police = Scene.Make("police_man_group_lv8/police_man (1)");
			police.tag = "policeman2";
			police.AddComponent<Animation>();
			police.AddComponent<CharacterController>();
			police.AddComponent<policefight>().mafiahealth = 30;
			// This group's trigger carries no police_shoot, and the kill must still pay.
			Scene.Add<SphereCollider>("police_man_group_lv8/police_man (1)/firing_trigger");
		});
		FireBullet.pistol_run_firing = 1;
		GameObject bullet = (GameObject)Object.Instantiate(Prefab<DestroyBullet>("bullet"), Vector3.zero, Quaternion.identity);
		Host.Step(0.02f);

		Hit(bullet, police);
		Host.Step(0.02f);
		Assert.Equal("police_death", police.GetComponent<Animation>().clip);
		Assert.Equal(0, FireBullet.pistol_run_firing);
		Assert.NotNull(GameObject.Find("money(Clone)"));
		Host.Run(5f);
		Assert.False(police);
	}
}
