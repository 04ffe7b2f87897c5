/*
 * Xunit tests that build a small city (the player with its damage script plus a few citizens) and
 * advance frames through Host to check how citizens move, stop and start again. A citizen either
 * follows the child points of a path group with CharacterWalking or roams on its own with
 * WanderMale. Messages sent with Host.Send to the player or a citizen stand in for physics
 * contacts. Every test goes through City first, so the static player is built again for each test.
 */
using UnityEngine;
using Xunit;

public class CitizenTests
{
	/// <summary>
	/// Set inside City's build callback and read by the tests afterwards; it holds the player from
	/// the most recent City call.
	/// </summary>
	static PlayerDamage player;

	// The player with its damage script, as the city has it; the citizens are added by each test.
	static void City(System.Action citizens)
	{
		Host.Reset();
		Host.Build(() =>
		{
			player = Scene.Add<PlayerDamage>("mainPlayer");
			player.health = 100;
			citizens();
			// WireAll runs last, after the citizens callback, so the citizens already exist when
			// it runs.
			Scene.WireAll();
		});
	}

	/// <summary>
	/// The collider lets the citizen be passed to the player's trigger messages, and the Animation
	/// lets tests check which idle or walk clip is playing.
	/// </summary>
	static GameObject Citizen(string name, string tag)
	{
		GameObject go = Scene.Make(name);
		go.tag = tag;
		go.AddComponent<CapsuleCollider>();
		go.AddComponent<Animation>();
		return go;
	}

	// A path group at the origin with points under it; the group itself is no waypoint.
	static CharacterWalking Walker(string name, string tag, params Vector3[] points)
	{
		var walk = Citizen(name, tag).AddComponent<CharacterWalking>();
		walk.distance = 0.5f;
		walk.pathGroup = Scene.Make("path_" + name).transform;
		// Each point becomes a child "p<i>" of the group, at an absolute position, so the order of
		// the arguments gives the waypoint indices that curentObj reports.
		for (int i = 0; i < points.Length; i++) Scene.Make("path_" + name + "/p" + i).transform.position = points[i];
		return walk;
	}

	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}

	[Fact]
	public void CitizensStopNearThePlayerAndWalkOnWhenItLeaves()
	{
		CharacterWalking walker = null;
		WanderMale wander = null;
		City(() =>
		{
			walker = Walker("citizen12", "male_citizen", new Vector3(10, 0, 0));
			wander = Citizen("citizen30 (4)", "girl_citizen").AddComponent<WanderMale>();
		});
		// After one second the walker has gone 2 units toward (10,0,0) and the wanderer 1.5 units
		// along +z from the origin.
		Host.Run(1f);
		Near(new Vector3(2, 0, 0), walker.transform.position);
		Near(new Vector3(0, 0, 1.5f), wander.transform.position);

		// Entering the player's trigger switches both citizens to their idle clips, and a further
		// second leaves them where they were.
		Host.Send(player.gameObject, "OnTriggerEnter", walker.GetComponent<Collider>());
		Host.Send(player.gameObject, "OnTriggerEnter", wander.GetComponent<Collider>());
		Host.Run(1f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("male1_idle"));
		Assert.True(wander.GetComponent<Animation>().IsPlaying("woman2_idle"));
		Near(new Vector3(2, 0, 0), walker.transform.position);
		Near(new Vector3(0, 0, 1.5f), wander.transform.position);

		// Leaving the trigger restarts the walk clips, and one more second moves them another 2
		// and 1.5 units.
		Host.Send(player.gameObject, "OnTriggerExit", walker.GetComponent<Collider>());
		Host.Send(player.gameObject, "OnTriggerExit", wander.GetComponent<Collider>());
		Host.Run(1f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("male2_walk"));
		Assert.True(wander.GetComponent<Animation>().IsPlaying("woman2_walk"));
		Near(new Vector3(4, 0, 0), walker.transform.position);
		Near(new Vector3(0, 0, 3f), wander.transform.position);
	}

	[Fact]
	public void NamedCitizensPauseTheirWandererTheOthersTheirPathWalker()
	{
		CharacterWalking girl = null;
		WanderMale male = null;
		GameObject car = null;
		City(() =>
		{
			girl = Walker("citizen7", "girl_citizen", new Vector3(0, 0, 10));
			male = Citizen("citizen27 (1)", "male_citizen").AddComponent<WanderMale>();
			car = Scene.Make("AI_Car_1");
			car.AddComponent<BoxCollider>();
		});
		Host.Send(player.gameObject, "OnTriggerEnter", girl.GetComponent<Collider>());
		Host.Send(player.gameObject, "OnTriggerEnter", male.GetComponent<Collider>());
		// The car has no tag, so the player keeps all its health and the car object is not
		// destroyed.
		Host.Send(player.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Assert.False(girl.enabled);
		Assert.False(male.enabled);
		Assert.Equal(100f, player.health);
		Assert.True(car);

		Host.Send(player.gameObject, "OnTriggerExit", girl.GetComponent<Collider>());
		Host.Send(player.gameObject, "OnTriggerExit", male.GetComponent<Collider>());
		Host.Send(player.gameObject, "OnTriggerExit", car.GetComponent<Collider>());
		Assert.True(girl.enabled);
		Assert.True(male.enabled);
	}

	[Fact]
	public void ARunOverCitizenStopsItsOwnWalkerNotAnothers()
	{
		CharacterWalking walker = null;
		WanderMale wander = null;
		City(() =>
		{
			walker = Walker("citizen3", "male_citizen", new Vector3(10, 0, 0));
			walker.gameObject.AddComponent<MaleFightControl>();
			wander = Citizen("citizen29 (2)", "male_citizen").AddComponent<WanderMale>();
			wander.gameObject.AddComponent<MaleFightControl>().MaleHealth = 100;
			Scene.Add<BGSound>("ForSound");
		});
		GameObject car = Scene.Make("AI_Car_1");
		car.tag = "PlayerCar";
		// The hit goes to the wanderer only, so only its WanderMale switches off and the other
		// citizen's walker stays enabled.
		Host.Send(wander.gameObject, "OnCollisionEnter", new Collision(car));
		Assert.False(wander.enabled);
		Assert.True(walker.enabled);
	}

	[Fact]
	public void PathWalkerVisitsItsWaypointsInOrderAndLoops()
	{
		CharacterWalking walker = null;
		City(() => walker = Walker("citizen3", "male_citizen", new Vector3(4, 0, 0), new Vector3(4, 0, 4)));
		var visited = new System.Collections.Generic.List<int>();
		// 400 frames of 0.02 s cap the loop at 8 s of game time, and a new index is recorded only
		// when curentObj changes.
		for (int frame = 0; frame < 400 && visited.Count < 4; frame++)
		{
			Host.Step(0.02f);
			if (visited.Count == 0 || visited[visited.Count - 1] != walker.curentObj) visited.Add(walker.curentObj);
		}
		Assert.Equal(new[] { 0, 1, 0, 1 }, visited);
		// The 0.6 tolerance is wider than the 0.5 distance Walker sets.
		Near(new Vector3(4, 0, 0), walker.transform.position, 0.6f);
	}

	[Fact]
	public void WandererWalksOnAndTurnsUpToNinetyDegreesEveryFourSeconds()
	{
		WanderMale wander = null;
		City(() => wander = Citizen("citizen29 (3)", "male_citizen").AddComponent<WanderMale>());
		int turns = 0;
		for (int frame = 1; frame <= 820; frame++)
		{
			Vector3 heading = wander.transform.forward, start = wander.transform.position;
			Host.Step(0.02f);
			// 1.5 units a second times 0.02 s gives 0.03 along the heading from before the step,
			// checked to within 1e-3.
			Near(start + heading * 0.03f, wander.transform.position, 1e-3f);
			// The clamp keeps rounding beyond ±1 out of Acos, which would otherwise return NaN.
			float angle = (float)System.Math.Acos(Mathf.Clamp(Vector3.Dot(heading, wander.transform.forward), -1f, 1f)) * Mathf.Rad2Deg;
			// A change under 0.1 degrees does not count as a turn.
			if (angle < 0.1f) continue;
			turns++;
			Assert.True(angle <= 90.01f);
			// Turns must land just after a multiple of 200 frames (4 s). The allowance grows with
			// the count, so a third turn at frame 601 gives 1, which is within 0 to 4.
			Assert.InRange(frame % 200, 0, 1 + turns);
		}
		// 820 frames are 16.4 s, which reach the 4, 8, 12 and 16 s marks.
		Assert.InRange(turns, 1, 4);
	}
}
