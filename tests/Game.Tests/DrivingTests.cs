/*
 * Tests of the player driving AI_Car_1 in the full city. The pedal and brake buttons on Hero set
 * the wheel torques, the rear wheels leave skid marks that later disappear, steering turns the
 * wheel meshes, and BGSound mixes the engine layers. DriveCar1 sets statics and PlayerPrefs,
 * builds the scene, places the rear wheel colliders, steps one frame and then takes vehicle 1.
 * Roll sets the body's velocity directly instead of letting the torques build it up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests
{
	// The city with the player at the wheel of AI_Car_1 (as the drive button takes it), the car
	// standing, and AI_Car_3 and AI_Car_7 parked.
	static Hero DriveCar1()
	{
		Host.Reset();
		// These statics and prefs are set before Build, so they are already in place when the
		// scene is built and first stepped.
		Timer.timer = 300;
		Hero.bikeCAM_POS = 0;
		PlayerPrefs.SetInt("123456", 100);
		PlayerPrefs.SetInt("gang_Sound", 1);
		PlayerPrefs.SetInt("GRAND_LEVEL", 1);
		Host.Build(() =>
		{
			Scene.Splash();
			Scene.City();
			Scene.Add<Car3>("AI_Car_3").gameObject.AddComponent<Rigidbody>();
			Scene.Add<Car7>("AI_Car_7").gameObject.AddComponent<Rigidbody>();
			// The prefab carries destroytimeskid so that Marks can find the copies spawned at the
			// wheels.
			GameObject mark = Host.Prefab("skidmark");
			mark.AddComponent<destroytimeskid>();
			foreach (string wheel in new[] { "RR (1)", "RL (1)" })
				Scene.Make("AI_Car_1/collider/" + wheel).GetComponent<cskid>().skidMark = mark;
			Scene.WireAll();
		});
		// The rear wheels sit 1 m to each side and 1.5 m back, so each mark can be matched to its
		// wheel to within 0.01.
		Scene.Make("AI_Car_1/collider/RR (1)").transform.position = new Vector3(1, 0, -1.5f);
		Scene.Make("AI_Car_1/collider/RL (1)").transform.position = new Vector3(-1, 0, -1.5f);
		Host.Step(0.02f);
		// Vehicle id 1 is stored before CarTakeClick, so the click takes AI_Car_1.
		PlayerPrefs.SetInt("Gangster_CurentVehicle", 1);
		Hero hero = GameObject.Find("final_city").GetComponent<Hero>();
		hero.CarTakeClick();
		return hero;
	}

	static Car1 Car() { return GameObject.Find("AI_Car_1").GetComponent<Car1>(); }

	// The body's speed in m/s along the car's forward, as the physics would give it.
	static void Roll(float speed) { Car().GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed); }

	/// <summary>
	/// Root transforms that carry destroytimeskid; the test expects none right after build, so the
	/// prefab itself is not counted.
	/// </summary>
	static Transform[] Marks() { return Host.Roots().Where(t => t.GetComponent<destroytimeskid>() != null).ToArray(); }

	[Fact]
	public void BrakingWhileTheWheelsTurnLeavesSkidMarksAtTheRearWheels()
	{
		Hero hero = DriveCar1();
		hero.RunClickDown();
		Roll(5f);
		Host.Run(0.5f);
		// Accelerating at 5 m/s for 0.5 s leaves no marks.
		Assert.Empty(Marks());
		hero.RunClickUp();
		hero.BreakOn();
		Roll(15f); // 54 km/h: above the player's 45, the brake holds the turning wheels
		Host.Step(0.02f);
		Transform[] marks = Marks();
		Assert.Equal(2, marks.Length);
		Assert.Contains(marks, m => Vector3.Distance(m.position, GameObject.Find("AI_Car_1/collider/RR (1)").transform.position) < 0.01f);
		Assert.Contains(marks, m => Vector3.Distance(m.position, GameObject.Find("AI_Car_1/collider/RL (1)").transform.position) < 0.01f);

		Roll(0f);
		Host.Run(9.5f);
		// Once the car stands still, both marks are gone within 9.5 s.
		Assert.Empty(Marks());
	}

	[Fact]
	public void AboveTopSpeedEitherPedalBrakesAndNoPedalCoastsOnTheBrake()
	{
		Hero hero = DriveCar1();
		WheelCollider rear = Car().RearLeftWheel;
		hero.RunClickDown();
		Roll(10f);
		Host.Step(0.02f);
		// 10 m/s is 36 km/h, under the limit, so the held pedal gives 70 of motor torque and no
		// brake.
		Assert.Equal(70f, rear.motorTorque);
		Assert.Equal(0f, rear.brakeTorque);

		Roll(13f); // 46.8 km/h, above the player's 45
		Host.Step(0.02f);
		Assert.Equal(0f, rear.motorTorque);
		// Above the limit the motor is cut and 45 of brake is applied, and pressing the brake
		// gives the same values.
		Assert.Equal(45f, rear.brakeTorque);
		hero.BreakOn();
		Host.Step(0.02f);
		Assert.Equal(0f, rear.motorTorque);
		Assert.Equal(45f, rear.brakeTorque);

		hero.BreakOff();
		Roll(5f);
		Host.Step(0.02f);
		Assert.Equal(0f, rear.motorTorque);
		Assert.Equal(45f, rear.brakeTorque);
	}

	[Fact]
	public void BrakeAtAStandstillReverses()
	{
		Hero hero = DriveCar1();
		hero.BreakOn();
		Host.Step(0.02f);
		// At a standstill the brake drives both rear wheels at -70 with no brake torque.
		Assert.Equal(-70f, Car().RearLeftWheel.motorTorque);
		Assert.Equal(-70f, Car().RearRightWheel.motorTorque);
		Assert.Equal(0f, Car().RearRightWheel.brakeTorque);
	}

	[Fact]
	public void SteerEngineSoundAndWheelMeshesFollowTheCar()
	{
		Hero hero = DriveCar1();
		Car1 car = Car();
		var mesh = Scene.Add<WheelAlignment>("AI_Car_1/FL_mesh");
		mesh.correspondingCollider = car.FrontLeftWheel;
		car.UserSteer = 20f;
		hero.RunClickDown();
		Roll(2f);
		Host.Run(0.1f);
		// UserSteer 20 turns both front wheels to 20 degrees.
		Assert.Equal(20f, car.FrontLeftWheel.steerAngle);
		Assert.Equal(20f, car.FrontRightWheel.steerAngle);
		BGSound sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		// 2 m/s is 7.2 km/h, and it reads as exactly 7. The pitch is 7 over 270.
		Assert.Equal(7f, sound.CurentSpeed); // 7.2 km/h
		Assert.True(sound.HighAcc.isPlaying);
		Assert.Equal(7f / 270f, sound.HighAcc.pitch, 4);
		// 2 m/s on a 0.5 m wheel: about 38 rpm, 229 degrees a second.
		Assert.Equal(20f, mesh.transform.eulerAngles.y, 1);
		// 229 degrees a second over the 0.1 s run gives 22.9.
		Assert.Equal(22.9f, mesh.rotationValue, 1);
		Assert.True(mesh.transform.eulerAngles.x > 15f);
	}

	[Fact]
	public void TheEngineSoundFollowsTheDrivenCarAndStopsWhenThePlayerGetsOut()
	{
		Hero hero = DriveCar1();
		BGSound sound = GameObject.Find("ForSound").GetComponent<BGSound>();
		hero.RunClickDown();
		Roll(10f);
		Host.Run(0.1f);
		// 10 m/s gives 36 km/h.
		Assert.Equal(36f, sound.CurentSpeed);
		// 36 of 54 km/h: the low layers cross-fade while the accelerator is held.
		Assert.Equal(36f / 54f, sound.LowAcc.volume, 3);
		Assert.Equal(18f / 54f, sound.LowDicc.volume, 3);

		// Getting out stops all four engine layers and the engine sound.
		hero.HeroTakeClick();
		Assert.False(sound.HighAcc.isPlaying || sound.LowAcc.isPlaying || sound.HighDicc.isPlaying || sound.LowDicc.isPlaying);
		Assert.False(sound.CarEngineSound.isPlaying);
	}
}
