/*
 * Tests of small self-running components: effects that destroy or hide themselves on a timer,
 * particle helpers, spinners, UI size fitting and the reset-path gizmo. Each test resets Host,
 * builds its objects, advances time and checks whether objects still exist through Unity's
 * object-to-bool conversion, where a destroyed object tests false.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}

	[Fact]
	public void EffectsRemoveThemselvesOnTime()
	{
		DestroyBom bomb = null;
		destroyparticle dust = null;
		destroytimeskid skid = null;
		CFX_AutoDestructShuriken spark = null;
		Host.Reset();
		Host.Build(() =>
		{
			bomb = Scene.Add<DestroyBom>("Bomb_Blast");
			dust = Scene.Add<destroyparticle>("blood_Dust");
			skid = Scene.Add<destroytimeskid>("skidmark");
			skid.destryAfter = 1f;
			spark = Scene.Add<CFX_AutoDestructShuriken>("spark");
			spark.GetComponent<ParticleSystem>().duration = 0.7f;
		});
		// Timeline from build: at 0.5 s all four exist, at 0.6 s the dust is gone, the spark
		// (duration 0.7) is gone by 1.1 s, the bomb by 2.1 s, and the skid mark goes between 9.9
		// and 10.1 s.
		Host.Run(0.5f);
		Assert.True(dust && spark && bomb && skid);
		Host.Run(0.1f);
		Assert.False(dust);
		Assert.True(spark);
		Host.Run(0.5f);
		Assert.False(spark);
		Assert.True(bomb);
		Host.Run(1f);
		Assert.False(bomb);
		Host.Run(7.8f);
		Assert.True(skid);
		Host.Run(0.2f);
		Assert.False(skid);
	}

	[Fact]
	public void ParticleHelpersHideRestartAndClearTheirHolder()
	{
		CFX_AutoDestructShuriken hidden = null;
		CFX_ShurikenThreadFix fix = null;
		GameObject holder = null;
		Host.Reset();
		Host.Build(() =>
		{
			hidden = Scene.Add<CFX_AutoDestructShuriken>("smoke");
			hidden.OnlyDeactivate = true;
			hidden.GetComponent<ParticleSystem>().duration = 0.7f;
			fix = Scene.Add<CFX_ShurikenThreadFix>("fire");
			fix.gameObject.AddComponent<ParticleSystem>();
			Scene.Add<ParticleSystem>("fire/sparks");
			holder = Scene.Add<CFX_AutodestructWhenNoChildren>("blast").gameObject;
			Scene.Add<DestroyBom>("blast/flash");
		});
		ParticleSystem[] fire = fix.GetComponentsInChildren<ParticleSystem>();
		// The fire's own system plus its "sparks" child.
		Assert.Equal(2, fire.Length);
		Assert.All(fire, p => Assert.False(p.enableEmission));
		Host.Step(0.02f);
		// Emission is off right after build and on after one step.
		Assert.All(fire, p => Assert.True(p.enableEmission));

		Host.Run(1f);
		Assert.True(hidden);
		// With OnlyDeactivate the smoke is hidden after its 0.7 s run but still exists.
		Assert.False(hidden.gameObject.activeSelf);
		hidden.gameObject.SetActive(true);
		// Shown again, it stays active for 0.4 s and is hidden by 0.6 s, so its 0.7 s starts over
		// from reactivation.
		Host.Run(0.4f);
		Assert.True(hidden.gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.False(hidden.gameObject.activeSelf);

		// Shown again once its particles are over, the fire holds them one frame and then replays them.
		fix.gameObject.SetActive(false);
		fix.gameObject.SetActive(true);
		// The systems are neither emitting nor alive immediately after re-enabling, and both are
		// true one step later.
		Assert.All(fire, p => Assert.False(p.enableEmission || p.IsAlive(true)));
		Host.Step(0.02f);
		Assert.All(fire, p => Assert.True(p.enableEmission && p.IsAlive(true)));

		Assert.True(holder);
		// The test has run about 1.64 s since build, so 0.6 s more reaches 2.24 s. That is past
		// the 2.1 s by which a DestroyBom is gone, and the "blast" holder is gone too.
		Host.Run(0.6f);
		Assert.False(holder);
	}

	[Fact]
	public void SpinnersTurnAtTheirRatesAndTheTyreFliesUp()
	{
		CFX_AutoRotate rotor = null;
		machinegunrotation barrel = null;
		moneyRotate coin = null;
		Rigidbody tyre = null;
		Host.Reset();
		// Cleared first so the test can see rotateobject1 set it again.
		rotateobject1.IsHeroRotate = false;
		// With this at 1 the barrel spins, and the test sets it to 0 later to check that the
		// barrel stops.
		FireBullet.machine_rotateING = 1;
		Host.Build(() =>
		{
			rotor = Scene.Add<CFX_AutoRotate>("halo");
			rotor.rotation = new Vector3(0, 90, 0);
			barrel = Scene.Add<machinegunrotation>("Tank/machinegun");
			coin = Scene.Add<moneyRotate>("money");
			tyre = Scene.Add<Rigidbody>("tyre");
			tyre.gameObject.AddComponent<TyreBlast>();
			Scene.Add<rotateobject1>("hero_show");
		});
		Host.Run(1f);
		// 90 degrees a second about y for 1 s turns forward from +z to +x.
		Near(Vector3.right, rotor.transform.forward);
		// The barrel turns 750 degrees about z in the second, the coin 40 degrees about y, and the
		// tyre rises to a height of 10.
		Near(Quaternion.Euler(0, 0, 750) * Vector3.up, barrel.transform.up);
		Near(Quaternion.Euler(0, 40, 0) * Vector3.forward, coin.transform.forward);
		Near(new Vector3(0, 10, 0), tyre.transform.position, 0.01f);
		Assert.True(rotateobject1.IsHeroRotate);

		FireBullet.machine_rotateING = 0;
		Host.Run(0.2f);
		// With machine_rotateING at 0 the barrel stays at its 750-degree orientation.
		Near(Quaternion.Euler(0, 0, 750) * Vector3.up, barrel.transform.up);
	}

	[Fact]
	public void BackgroundsAndButtonsFitTheirParentsSize()
	{
		RectTransform canvas = null;
		BGScale bg = null;
		BTScale button = null;
		Host.Reset();
		Host.Build(() =>
		{
			canvas = Scene.Make("Canvas").AddComponent<RectTransform>();
			canvas.sizeDelta = new Vector2(2064, 900);
			bg = Scene.Add<BGScale>("Canvas/bg");
			bg.gameObject.AddComponent<RectTransform>();
			button = Scene.Add<BTScale>("Canvas/play");
			button.gameObject.AddComponent<RectTransform>();
			bg.parentsize = button.parentsize = canvas;
			button.realwidth = 200;
			button.realheight = 100;
		});
		Host.Step(0.02f);
		Near(new Vector2(2064, 900), bg.GetComponent<RectTransform>().sizeDelta);
		// On a 2064 by 900 parent the 200 by 100 button becomes 300 by 150 and the background
		// takes the parent's size. On 1032 by 1200 the button is back to 200 by 100.
		Near(new Vector2(300, 150), button.GetComponent<RectTransform>().sizeDelta);

		canvas.sizeDelta = new Vector2(1032, 1200);
		Host.Step(0.02f);
		Near(new Vector2(1032, 1200), bg.GetComponent<RectTransform>().sizeDelta);
		Near(new Vector2(200, 100), button.GetComponent<RectTransform>().sizeDelta);
	}

	[Fact]
	public void ResetPathGizmoJoinsConsecutivePointsWithoutClosingTheLoop()
	{
		Host.Reset();
		Resetpoints path = null;
		Host.Build(() =>
		{
			path = Scene.Add<Resetpoints>("resetpoints");
			path.transform.position = new Vector3(100, 0, 0);
			Scene.Make("resetpoints/a").transform.position = new Vector3(0, 0, 10);
			Scene.Make("resetpoints/b").transform.position = new Vector3(10, 0, 10);
			Scene.Make("resetpoints/c").transform.position = new Vector3(10, 0, 0);
		});
		Gizmos.color = Color.green;
		Host.Send(path.gameObject, "OnDrawGizmos");
		// The color was set to green first, so white shows the draw call set it.
		Assert.Equal(Color.white, Gizmos.color);
		// The points are joined a to b and b to c, with no line back to a and none from the
		// group's own position.
		Assert.Equal(new[] { new Vector3(0, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 0) }, Gizmos.lines);

		path.transform.Find("c").position = new Vector3(20, 0, 0);
		// Cleared because the list keeps the lines from earlier draws, so index 3 would otherwise
		// be stale.
		Gizmos.lines.Clear();
		Host.Send(path.gameObject, "OnDrawGizmos");
		Assert.Equal(new Vector3(20, 0, 0), Gizmos.lines[3]);
	}
}
