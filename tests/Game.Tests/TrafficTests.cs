using UnityEngine;
using Xunit;

// The AI cars on their waypoints and the police car.
public class TrafficTests
{
	// The city with AI_Car_1 at the origin facing +z; its path group (waypoint 0) lies 4 ahead
	// and waypoint 1 ahead to the right.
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
		Host.Run(0.5f);
		Assert.Equal(0, car.RearLeftWheel.motorTorque);

		// After a second it drives toward waypoint 0, straight ahead, with the skid marks off.
		Host.Run(0.6f);
		Assert.Equal(50, car.RearLeftWheel.motorTorque);
		Assert.Equal(0, car.FrontLeftWheel.steerAngle, 3);
		Assert.False(GameObject.Find("/AI_Car_1/collider/RR (1)").GetComponent<cskid>().enabled);

		// Rolling on at 3 m/s it reaches waypoint 0 and turns toward waypoint 1 on its right.
		car.MyCarRB.velocity = new Vector3(0, 0, 3);
		Host.Run(1.5f);
		Assert.True(car.FrontLeftWheel.steerAngle > 30);
		Assert.Equal(car.FrontLeftWheel.steerAngle, car.FrontRightWheel.steerAngle);
	}

	[Fact]
	public void AICarBrakesForThePlayerInFrontAndResetsOnlyWhenStuckWithoutHim()
	{
		Car1 car = BuildCity();
		Collider player = GameObject.Find("/mainPlayer").GetComponent<CharacterController>();
		Host.Run(1.2f);
		Assert.Equal(50, car.RearLeftWheel.motorTorque);

		Host.Send(car.gameObject, "OnTriggerEnter", player);
		Host.Run(10f);
		Assert.Equal(0, car.RearLeftWheel.motorTorque);
		Assert.Equal(100, car.RearRightWheel.brakeTorque);
		Assert.Equal(Vector3.zero, car.transform.position);

		Host.Send(car.gameObject, "OnTriggerExit", player);
		Host.Step(0.02f);
		Assert.Equal(50, car.RearRightWheel.motorTorque);
		Assert.Equal(0, car.RearLeftWheel.brakeTorque);

		// Ten seconds without moving puts it back at its spawn point.
		Host.Run(10f);
		Assert.Equal(new Vector3(-41.02f, -34.21f, 21.94f), car.transform.position);
	}

	[Fact]
	public void RammingBlowsAnAICarUpOnlyOnLevel7()
	{
		Car1 car = BuildCity();
		car.health = 100;
		GameObject player = Scene.Make("AI_Car_7");
		player.tag = "PlayerCar";
		var ram = new Collision(player, new ContactPoint(new Vector3(0, 0, 2), -Vector3.forward, null));

		PlayerPrefs.SetInt("GRAND_LEVEL", 6);
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.Equal(100, car.health);

		PlayerPrefs.SetInt("GRAND_LEVEL", 7);
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.Equal(0, car.health);
		Assert.True(car.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Collide 1(Clone)"));
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("Collide 1(Clone)"));

		Host.Send(car.gameObject, "OnCollisionEnter", ram);
		Assert.False(car.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("AI_Car_1Blast(Clone)"));
		Assert.NotNull(GameObject.Find("Bomb_Blast(Clone)"));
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
			police.maxTroque = 100;
			police.topSpeed = 50;
			police.maxsteer = 40;
			Scene.Make("AI_Car_312/Cube_car1");
			Scene.Add<AILeftCollision>("AI_Car_312/L");
			Scene.Add<AIMiddleCollision>("AI_Car_312/ML");
			Scene.Add<MRcolider>("AI_Car_312/MR");
			Scene.Add<RightCollision>("AI_Car_312/R");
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
		gamehandle.p_sairan_lvl20 = 0;
		PlayerPrefs.SetInt("Gangster_CurentVehicle", 0);
		AIFollowPlayer police = BuildPolice();
		AudioSource siren = GameObject.Find("ForSound").GetComponent<BGSound>().policeCarsiner;

		Host.Run(1f);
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
		Assert.Equal(RigidbodyConstraints.FreezeAll, police.AIrb.constraints);
		Assert.Equal(12f, Vector3.Distance(police.transform.position, police.PLAYER.position), 0);
	}

	[Fact]
	public void PoliceSensorsSteerAwayOrReverseForAWhile()
	{
		AIFollowPlayer police = BuildPolice();
		GameObject ml = GameObject.Find("AI_Car_312/ML"), mr = GameObject.Find("AI_Car_312/MR"), r = GameObject.Find("AI_Car_312/R");
		Collider wall = Scene.Make("wall").AddComponent<BoxCollider>();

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
		Assert.Equal(-60, police.FRWheelCollider.steerAngle);
		Assert.Equal(-100, police.RLWheelCollider.motorTorque);
		Host.Run(0.4f);
		Assert.True(police.FRWheelCollider.steerAngle > 0);
		Assert.Equal(100, police.RLWheelCollider.motorTorque);
	}
}
