/*
 * Exercises the AI traffic: cars Car1 to Car7 steering for waypoints taken from a path group's
 * children, stopping for blockers in their trigger sensors, returning to spawn after standing
 * still, taking ram and wall damage, and the AIFollowPlayer police car chasing the player with
 * four front sensors. BuildCity and BuildPolice assemble a fresh scene and step one frame;
 * BuildCity first sets the static Timer.timer to 5000. Collisions and triggers are delivered
 * through Host.Send or by calling OnCollisionEnter directly, so no physics contact is needed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The AI cars on their waypoints and the police car.
public class TrafficTests
{
	// The city with AI_Car_1 at the origin facing +z; its path group lies 4 ahead, its waypoint 0
	// ahead to the right at (4, 0, 8) and waypoint 1 to the right at (8, 0, 4).
	static Car1 BuildCity()
	{
		Car1 car = null;
		Timer.timer = 5000;
		Host.Reset();
		PlayerPrefs.SetInt("gang_Sound", 1);
		Host.Build(() =>
		{
			Scene.Splash();
			Scene.City();
			GameObject.Find("mainPlayer").GetComponent<PlayerDamage>().health = 100;
			car = GameObject.Find("AI_Car_1").GetComponent<Car1>();
			car.MyCarRB = car.GetComponent<Rigidbody>();
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return car;
	}

	[Fact]
	public void AICarFollowsItsWaypoints()
	{
		Car1 car = BuildCity();
		// For the first half second the car applies no torque; by 1.1 s it drives with 50.
		Host.Run(0.5f);
		Assert.Equal(0, car.RearLeftWheel.motorTorque);

		// After a second it drives toward waypoint 0, not the group, with the skid marks off.
		Host.Run(0.6f);
		Assert.Equal(50, car.RearLeftWheel.motorTorque);
		// The path group lies straight ahead at (0, 0, 4), so steering toward it would need 0
		// degrees; 22.36 shows the car aims for waypoint 0 at (4, 0, 8) instead.
		Assert.Equal(22.36f, car.FrontLeftWheel.steerAngle, 2);
		Assert.False(GameObject.Find("/AI_Car_1/collider/RR (1)").GetComponent<cskid>().enabled);

		// Rolling on toward it, it reaches waypoint 0 and turns toward waypoint 1 on its right.
		car.MyCarRB.velocity = new Vector3(1.5f, 0, 3);
		Host.Run(2.5f);
		Assert.True(car.FrontLeftWheel.steerAngle > 30);
		Assert.Equal(car.FrontLeftWheel.steerAngle, car.FrontRightWheel.steerAngle);
	}

	[Fact]
	public void AICarsTakeTheirPathGroupsChildrenAsWaypoints()
	{
		Car2 car2 = null;
		Car4 car4 = null;
		Host.Reset();
		Host.Build(() =>
		{
			car2 = Scene.Add<Car2>("AI_Car_2");
			car2.MyCarRB = car2.gameObject.AddComponent<Rigidbody>();
			car4 = Scene.Add<Car4>("AI_Car_4");
			car4.MyCarRB = car4.gameObject.AddComponent<Rigidbody>();
			// Both cars share one path transform, so the group position set next applies to both,
			// and its only child wp1 sits at (4, 0, 4).
			car2.pathGroup = car4.pathGroup = Scene.Make("path").transform;
			car2.pathGroup.position = new Vector3(0, 0, 4);
			Scene.Make("path/wp1").transform.position = new Vector3(4, 0, 4);
			Scene.WireAll();
		});

		// Both steer for the waypoint ahead to the right, not for the group straight ahead.
		Host.Run(1.2f);
		// Both cars steer 35.36 degrees toward wp1 rather than 0 toward the group straight ahead.
		Assert.Equal(35.36f, car2.FrontLeftWheel.steerAngle, 2);
		Assert.Equal(35.36f, car4.FrontLeftWheel.steerAngle, 2);
	}

	[Fact]
	public void AICarBrakesForThePlayerInFrontAndResetsOnlyWhenStuckWithoutHim()
	{
		Car1 car = BuildCity();
		// The player's CharacterController serves as the Collider sent to the car's trigger.
		Collider player = GameObject.Find("/mainPlayer").GetComponent<CharacterController>();
		Host.Run(1.2f);
		Assert.Equal(50, car.RearLeftWheel.motorTorque);

		Host.Send(car.gameObject, "OnTriggerEnter", player);
		// With the player in front for ten seconds the car holds torque 0 and brake 100 and stays
		// at the origin: it is not sent back to spawn while blocked.
		Host.Run(10f);
		Assert.Equal(0, car.RearLeftWheel.motorTorque);
		Assert.Equal(100, car.RearRightWheel.brakeTorque);
		Assert.Equal(Vector3.zero, car.transform.position);

		// One frame after the player leaves, the car is back to torque 50 with no brake.
		Host.Send(car.gameObject, "OnTriggerExit", player);
		Host.Step(0.02f);
		Assert.Equal(50, car.RearRightWheel.motorTorque);
		Assert.Equal(0, car.RearLeftWheel.brakeTorque);

		// Ten seconds without moving puts it back at its spawn point.
		Host.Run(10f);
		Assert.Equal(new Vector3(-41.02f, -34.21f, 21.94f), car.transform.position);
	}

	[Fact]
	public void AICarsStayStoppedUntilTheLastBlockerLeavesTheSensor()
	{
		Car6 car6 = null;
		Car7 car7 = null;
		Host.Reset();
		Host.Build(() =>
		{
			car6 = Scene.Add<Car6>("AI_Car_6");
			car6.MyCarRB = car6.gameObject.AddComponent<Rigidbody>();
			car6.pathGroup = Scene.Make("path").transform;
			Scene.Make("path/wp1").transform.position = new Vector3(0, 0, 8);
			Scene.Add<Car6Acc>("AI_Car_6/front");
			car7 = Scene.Add<Car7>("AI_Car_7");
			Scene.Add<Car7Acc>("AI_Car_7/front");
			Scene.WireAll();
		});
		Collider enemy = Scene.Make("AI_Car_2").AddComponent<BoxCollider>(), player = Scene.Make("mainPlayer").AddComponent<CharacterController>();
		enemy.tag = "ENEMY";
		player.tag = "Player";
		GameObject[] sensors = { GameObject.Find("AI_Car_6/front"), GameObject.Find("AI_Car_7/front") };
		Host.Run(1.2f);
		Assert.Equal(50, car6.RearLeftWheel.motorTorque);

		// The enemy car drives off, but the player still stands in front of both.
		foreach (GameObject sensor in sensors)
		{
			Host.Send(sensor, "OnTriggerEnter", enemy);
			Host.Send(sensor, "OnTriggerEnter", player);
			Host.Send(sensor, "OnTriggerExit", enemy);
		}
		Host.Step(0.02f);
		// Neither car is runnable while the player is still inside; car6 shows torque 0 and brake
		// 100.
		Assert.False(car6.IsRunnable || car7.IsRunnable);
		Assert.Equal(0, car6.RearLeftWheel.motorTorque);
		Assert.Equal(100, car6.RearLeftWheel.brakeTorque);

		foreach (GameObject sensor in sensors)
			Host.Send(sensor, "OnTriggerExit", player);
		Host.Step(0.02f);
		// Only after the player leaves both sensors do both become runnable again, and car6
		// resumes torque 50.
		Assert.True(car6.IsRunnable && car7.IsRunnable);
		Assert.Equal(50, car6.RearLeftWheel.motorTorque);
	}

	[Fact]
	public void RammingBlowsAnAICarUpOnlyOnLevel7()
	{
		Car1 car = BuildCity();
		car.health = 100;
		// The rammer is a bare object tagged PlayerCar; its contact at (0, 0, 2) with normal
		// -forward is a hit on the car's front.
		GameObject player = Scene.Make("AI_Car_7");
		player.tag = "PlayerCar";
		var ram = new Collision(player, new ContactPoint(new Vector3(0, 0, 2), -Vector3.forward, null));

		// On level 6 a ram leaves health at 100.
		PlayerPrefs.SetInt("GRAND_LEVEL", 6);
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.Equal(100, car.health);

		PlayerPrefs.SetInt("GRAND_LEVEL", 7);
		// On level 7 two rams bring health from 100 to 0 while the car stays active; each leaves a
		// Collide 1 effect that is gone within 0.6 s.
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.Equal(0, car.health);
		Assert.True(car.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Collide 1(Clone)"));
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("Collide 1(Clone)"));

		// A further ram at health 0 deactivates the car and spawns both the AI_Car_1Blast and
		// Bomb_Blast effects.
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.False(car.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("AI_Car_1Blast(Clone)"));
		Assert.NotNull(GameObject.Find("Bomb_Blast(Clone)"));
	}

	[Fact]
	public void AWallHitWithThePlaneAlreadyGoneStillLeavesItsMark()
	{
		Car3 car3 = null;
		Car4 car4 = null;
		Host.Reset();
		Host.Build(() =>
		{
			car3 = Scene.Add<Car3>("AI_Car_3");
			car4 = Scene.Add<Car4>("AI_Car_4");
			Scene.Make("plane").tag = "plane";
			Scene.WireAll();
		});
		GameObject wall = Scene.Make("wall");
		wall.tag = "wall";
		var hit = new Collision(wall, new ContactPoint(new Vector3(0, 0, 2), -Vector3.forward, null));

		// The first Car3 wall hit removes the object tagged plane; the step lets that removal take
		// effect before FindWithTag looks for it.
		car3.OnCollisionEnter(hit);
		Host.Step(0.02f);
		Assert.Null(GameObject.FindWithTag("plane"));

		car3.OnCollisionEnter(hit);
		car4.OnCollisionEnter(hit);
		// Three img(Clone) roots mean one mark for each of the three hits, including the two made
		// after the plane was gone.
		Assert.Equal(3, Host.Roots().Count(t => t.name == "img(Clone)"));
	}

	// The police car AI_Car_312 at the origin facing +z, its four front sensors, and the player
	// ahead to the right.
	static AIFollowPlayer BuildPolice()
	{
		AIFollowPlayer police = null;
		Host.Reset();
		PlayerPrefs.SetInt("gang_Sound", 1);
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			police = Scene.Add<AIFollowPlayer>("AI_Car_312");
			police.AIrb = police.gameObject.AddComponent<Rigidbody>();
			// Torque, top speed and steering limit are set explicitly; the chase test expects the
			// full 100 torque on the rear wheels.
			police.maxTroque = 100;
			police.topSpeed = 50;
			police.maxsteer = 40;
			Scene.Make("AI_Car_312/Cube_car1");
			Scene.Add<AILeftCollision>("AI_Car_312/L");
			Scene.Add<AIMiddleCollision>("AI_Car_312/ML");
			Scene.Add<MRcolider>("AI_Car_312/MR");
			Scene.Add<RightCollision>("AI_Car_312/R");
			// The player at (10, 0, 30) is ahead and to the right of the car, so the first
			// steering is positive.
			police.PLAYER = Scene.Make("mainPlayer").transform;
			police.PLAYER.position = new Vector3(10, 0, 30);
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return police;
	}

	[Fact]
	public void PoliceCarChasesThePlayerAndSoundsTheSirenWhenClose()
	{
		// p_sairan_lvl20 is static, so it is cleared here; the chase must raise it to 1 when the
		// siren starts.
		gamehandle.p_sairan_lvl20 = 0;
		PlayerPrefs.SetInt("Gangster_CurentVehicle", 0);
		AIFollowPlayer police = BuildPolice();
		AudioSource siren = GameObject.Find("ForSound").GetComponent<BGSound>().policeCarsiner;

		Host.Run(1f);
		// After one second the car steers right, drives at torque 100 and has moved past z 2.9,
		// with the officer hidden and the siren silent.
		Assert.True(police.newsteer > 0);
		Assert.Equal(100, police.RLWheelCollider.motorTorque);
		Assert.True(police.transform.position.z > 2.9f);
		Assert.False(police.police_manOBK.activeSelf || siren.isPlaying);

		// Within 15 of the player the officer steps out, the siren sounds and the car halts at 12.
		Host.Run(8f);
		Assert.True(police.police_manOBK.activeSelf);
		Assert.Equal(-34.67f, police.police_manOBK.transform.position.y, 3);
		Assert.True(siren.isPlaying);
		Assert.Equal(1, gamehandle.p_sairan_lvl20);
		// Once it halts, its Rigidbody is frozen on all axes; the distance of 12 is compared with
		// precision 0, so it only has to round to 12.
		Assert.Equal(RigidbodyConstraints.FreezeAll, police.AIrb.constraints);
		Assert.Equal(12f, Vector3.Distance(police.transform.position, police.PLAYER.position), 0);
	}

	[Fact]
	public void PoliceSensorsSteerAwayOrReverseForAWhile()
	{
		AIFollowPlayer police = BuildPolice();
		GameObject ml = GameObject.Find("AI_Car_312/ML"), mr = GameObject.Find("AI_Car_312/MR"), r = GameObject.Find("AI_Car_312/R");
		Collider wall = Scene.Make("wall").AddComponent<BoxCollider>();

		// The right sensor alone turns the front wheels to -20, away from the wall, while the
		// drive stays forward at 100.
		Host.Send(r, "OnTriggerEnter", wall);
		Host.Step(0.02f);
		Assert.Equal(-20, police.FLWheelCollider.steerAngle);
		Assert.Equal(100, police.RRWheelCollider.motorTorque);

		// Both middle sensors blocked: it backs away and keeps backing for 1.2 s after they clear.
		Host.Send(r, "OnTriggerExit", wall);
		Host.Send(ml, "OnTriggerEnter", wall);
		Host.Send(mr, "OnTriggerEnter", wall);
		Host.Step(0.02f);
		Host.Send(ml, "OnTriggerExit", wall);
		Host.Send(mr, "OnTriggerExit", wall);
		Host.Run(1f);
		// One second after both middle sensors clear, the car is still reversing at -100 with the
		// right front wheel at -60; by 1.4 s it drives forward again, steering back toward the
		// player on its right.
		Assert.Equal(-60, police.FRWheelCollider.steerAngle);
		Assert.Equal(-100, police.RLWheelCollider.motorTorque);
		Host.Run(0.4f);
		Assert.True(police.FRWheelCollider.steerAngle > 0);
		Assert.Equal(100, police.RLWheelCollider.motorTorque);
	}
}
