using UnityEngine;
using Xunit;

// The level 22 bike and the flying car.
public class FlightTests
{
	// The player's controls, the sound hub, the level state, the follow camera and one vehicle.
	static void BuildCity(System.Action vehicle)
	{
		Host.Reset();
		PlayerPrefs.SetInt("gang_Sound", 1);
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			Scene.Add<Hero>("final_city");
			Scene.Add<gamehandle>("MapCamera");
			Scene.Add<Camera>("Main Camera").gameObject.AddComponent<CamHandle>();
			vehicle();
			Scene.WireAll();
		});
		Host.Step(0.02f);
	}

	static Hero TakeVehicle(int id)
	{
		Hero hero = GameObject.Find("final_city").GetComponent<Hero>();
		PlayerPrefs.SetInt("Gangster_CurentVehicle", id);
		hero.CarTakeClick();
		return hero;
	}

	static void Bike()
	{
		Scene.Add<RealBikeDrive>("Sam_bike_lvl22").gameObject.AddComponent<Rigidbody>();
	}

	static DriveMe FlyCar()
	{
		return GameObject.Find("flycar_1").GetComponent<DriveMe>();
	}

	static void BuildFlyCar()
	{
		BuildCity(() =>
		{
			var car = Scene.Add<DriveMe>("flycar_1");
			car.gameObject.AddComponent<Rigidbody>();
			car.gameObject.AddComponent<Animation>();
			car.JoyObject = Scene.Make("joystick/knob").transform;
			var fan = Scene.Add<Fan>("flycar_1/fan_main");
			fan.gameObject.tag = "FAN";
			fan.gameObject.AddComponent<BoxCollider>();
			fan.Imain = 1;
			Scene.Make("rock").tag = "dust";
		});
	}

	// Opens the fans and brings the car to 47 km/h: the stand-in turns no wheel torque into
	// speed, so the body is given the speed that the driven wheels would.
	static void TakeOff(DriveMe car)
	{
		car.PlaneTakeClick();
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 13);
		Host.Step(0.02f);
	}

	[Fact]
	public void BikePedalDrivesTheRearWheel()
	{
		BuildCity(Bike);
		PlayerPrefs.SetInt("Pack_Objeck", 1);
		Hero hero = TakeVehicle(9);

		hero.RunClickDown();
		Host.Step(0.02f);

		RealBikeDrive bike = GameObject.Find("Sam_bike_lvl22").GetComponent<RealBikeDrive>();
		Assert.Equal(60, bike.RearWheel.motorTorque);
		Assert.Equal(0, bike.RearWheel.brakeTorque);
	}

	[Fact]
	public void BikeBrakeReversesReleaseCoastsAndTopSpeedCutsTheDrive()
	{
		BuildCity(Bike);
		PlayerPrefs.SetInt("Pack_Objeck", 1);
		Hero hero = TakeVehicle(9);
		RealBikeDrive bike = GameObject.Find("Sam_bike_lvl22").GetComponent<RealBikeDrive>();

		hero.BreakOn();
		Host.Step(0.02f);
		Assert.Equal(-60, bike.RearWheel.motorTorque);
		hero.BreakOff();
		Host.Step(0.02f);
		Assert.Equal(0, bike.RearWheel.motorTorque);
		Assert.Equal(40, bike.RearWheel.brakeTorque);
		Assert.Equal(40, bike.FrontWheel.brakeTorque);

		hero.RunClickDown();
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 15);
		Host.Step(0.02f);
		Assert.Equal(0, bike.RearWheel.motorTorque);
		Assert.Equal(40, bike.RearWheel.brakeTorque);
	}

	[Fact]
	public void FlyingCarTakesOffAtSpeedWithFansOpenAndFliesByTheKnob()
	{
		BuildFlyCar();
		Hero hero = TakeVehicle(10);
		DriveMe car = FlyCar();
		Rigidbody body = car.GetComponent<Rigidbody>();

		// Closed fans: at speed the car stays on its wheels.
		hero.RunClickDown();
		body.velocity = new Vector3(0, 0, 13);
		Host.Step(0.02f);
		Assert.Equal(500, car.RearLeftWheel.motorTorque);
		Assert.True(body.useGravity);

		car.PlaneTakeClick();
		Assert.True(car.particle1.activeSelf && car.flyOFF.enabled);
		Assert.True(car.GetComponent<Animation>().IsPlaying("Take 001"));
		Host.Step(0.02f);
		Assert.False(body.useGravity);
		Assert.Equal(0, car.RearLeftWheel.motorTorque);
		Assert.Equal(1500, car.RearLeftWheel.brakeTorque);

		// In flight the car moves 10 units a second along its nose besides its body's speed, and
		// the knob pulled up pitches it into a climb, no higher than 40.
		float z = car.transform.position.z;
		Host.Run(1f);
		Assert.Equal(z + 23, car.transform.position.z, 1);
		car.JoyObject.localPosition = new Vector3(0, 0.9f, 0);
		Host.Run(1.5f);
		Assert.True(car.transform.position.y > 1);
		car.transform.position = new Vector3(0, 39.9f, 0);
		Host.Run(1f);
		Assert.Equal(40, car.transform.position.y, 3);
	}

	[Fact]
	public void LandingFoldsTheFansBackFromTheClipsEndAndFreesTheBody()
	{
		BuildFlyCar();
		DriveMe car = FlyCar();
		Rigidbody body = car.GetComponent<Rigidbody>();
		AnimationState fans = car.GetComponent<Animation>()["Take 001"];
		GameObject rock = GameObject.Find("rock");
		GameObject fan = GameObject.Find("flycar_1/fan_main");

		// An obstacle in established flight plays the fans backwards from their end.
		TakeOff(car);
		Host.Run(3.2f);
		Host.Send(car.gameObject, "OnTriggerEnter", rock.AddComponent<BoxCollider>());
		Assert.Equal(-1f, fans.speed);
		Assert.Equal(fans.length, fans.time);

		// Folding the fans, or losing the main fan, while the body is held kinematic 3 s into
		// the flight leaves it free.
		TakeOff(car);
		Host.Run(3.02f);
		Assert.True(body.isKinematic);
		car.PlaneTakeClick();
		Assert.False(body.isKinematic);
		TakeOff(car);
		Host.Run(3.02f);
		Assert.True(body.isKinematic);
		Host.Send(car.gameObject, "OnCollisionEnter", new Collision(rock, new ContactPoint(fan.transform.position, Vector3.up, fan.GetComponent<BoxCollider>())));
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void AnObstacleEndsAnEstablishedFlightAndLosingTheMainFanGroundsTheCar()
	{
		BuildFlyCar();
		DriveMe car = FlyCar();
		Rigidbody body = car.GetComponent<Rigidbody>();
		GameObject rock = GameObject.Find("rock");
		GameObject fan = GameObject.Find("flycar_1/fan_main");
		var hitOnFan = new Collision(rock, new ContactPoint(fan.transform.position, Vector3.up, fan.GetComponent<BoxCollider>()));

		TakeOff(car);
		Host.Send(car.gameObject, "OnTriggerEnter", rock.AddComponent<BoxCollider>());
		Host.Send(car.gameObject, "OnCollisionEnter", hitOnFan);
		Assert.False(body.useGravity);

		// Three seconds into the flight an obstacle lands it.
		Host.Run(3.2f);
		Host.Send(car.gameObject, "OnTriggerEnter", rock.GetComponent<BoxCollider>());
		Assert.True(body.useGravity);
		Assert.True(car.flyON.enabled && !car.particle1.activeSelf);

		// Fans open again: a dust hit on the main fan after three seconds knocks it off, the car
		// comes down and cannot take off any more.
		TakeOff(car);
		Assert.False(body.useGravity);
		Host.Run(3.2f);
		Host.Send(car.gameObject, "OnCollisionEnter", hitOnFan);
		Assert.True(body.useGravity);
		Assert.NotNull(fan.GetComponent<Rigidbody>());
		Host.Run(3f);
		Assert.False(fan);

		car.PlaneTakeClick();
		Host.Step(0.02f);
		Assert.True(body.useGravity);
	}
}
