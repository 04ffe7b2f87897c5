/*
 * Drives the tank through the scripts it is built from: the gun and turret aim, the wheel
 * colliders under the pedals and steering buttons, the vehicle camera's fire zoom, and collisions
 * with citizens. BuildTank wires a fresh scene and steps one frame before a test reads anything.
 * Each test then picks a branch by setting PlayerPrefs keys such as control,
 * Gangster_ChoosedVehicle or Total_Money, or by calling the UI handlers directly. Collisions are
 * delivered through Host.Send rather than by physics contact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TankTests
{
	// The tank as the city holds it: "Tank" with its body, wheels and gun, the sound hub, the
	// player's controls on "final_city" and the vehicle camera with its zoom.
	static Cardriving BuildTank()
	{
		Cardriving tank = null;
		// FireZoom is static, so it is cleared before each build rather than left at whatever the
		// previous test set.
		carcamcsharp.FireZoom = false;
		Host.Reset();
		PlayerPrefs.SetInt("gang_Sound", 1);
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			Scene.Add<Hero>("final_city");
			tank = Scene.Add<Cardriving>("Tank");
			tank.rb = tank.gameObject.AddComponent<Rigidbody>();
			var gun = Scene.Add<RunBullet>("Tank/turret/barrel/gun");
			gun.Bullet = Host.Prefab("tank_shell");
			// The shell prefab gets its own Rigidbody because the fire test reads the launched
			// clone's velocity.
			gun.Bullet.AddComponent<Rigidbody>();
			gun.TankFireObject = Scene.Make("Tank/turret");
			gun.FirePureObj = Scene.Make("Tank/turret/barrel");
			var aim = Scene.Add<TankRotate>("Tank/turret");
			aim.TankFireObject = gun.TankFireObject;
			aim.FirePureObj = gun.FirePureObj;
			aim.JoyObject = Scene.Make("joystick/knob").transform;
			Scene.Add<Camera>("Main Camera").gameObject.AddComponent<carcamcsharp>();
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return tank;
	}

	static RunBullet Gun() { return GameObject.Find("Tank/turret/barrel/gun").GetComponent<RunBullet>(); }

	[Fact]
	public void FiringTheTankGunLaunchesAShellAndZoomsTheVehicleCamera()
	{
		BuildTank();
		Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();

		Gun().OnPointerDown();
		Host.Run(0.5f);

		// Half a second after the gun is pressed, both the static FireZoom flag and a field of
		// view below 45 degrees must be seen; the brake later has to take it back above 58.
		Assert.True(carcamcsharp.FireZoom);
		Assert.True(cam.fieldOfView < 45);
		// Instantiated copies carry the (Clone) suffix, so finding tank_shell(Clone) shows the
		// prefab was spawned, and a nonzero velocity shows it was launched.
		GameObject shell = GameObject.Find("tank_shell(Clone)");
		Assert.True(shell.GetComponent<Rigidbody>().velocity.magnitude > 0);
		Assert.True(GameObject.Find("ForSound").GetComponent<BGSound>().tank_fire.isPlaying);

		// The tank's brake ends the zoom and the view widens again.
		GameObject.Find("Tank").GetComponent<Cardriving>().touchDownBack();
		Host.Run(1f);
		Assert.False(carcamcsharp.FireZoom);
		Assert.True(cam.fieldOfView > 58);
	}

	[Fact]
	public void TankPedalsDriveTheWheelsUpToTopSpeedAndTheBrakeHoldsThem()
	{
		Cardriving tank = BuildTank();
		Hero hero = GameObject.Find("final_city").GetComponent<Hero>();
		// Vehicle choice 8 is stored before the pedal is pressed; the torques asserted below are
		// the ones expected for that choice.
		PlayerPrefs.SetInt("Gangster_ChoosedVehicle", 8);

		hero.RunClickDown();
		Host.Step(0.02f);
		// One frame on the accelerator gives every wheel motor torque 50 with no brake, and the
		// body starts moving along +x.
		Assert.All(tank.WheelColliderArray, w => { Assert.Equal(50, w.motorTorque); Assert.Equal(0, w.brakeTorque); });
		Assert.True(tank.rb.velocity.x > 0);

		// Past 50 km/h the drive is cut and the deceleration brake holds.
		Host.Run(0.5f);
		// Half a second of throttle is enough to pass topSpeed; beyond it every wheel reads motor
		// 0 and brake 10.
		Assert.True(tank.speed > tank.topSpeed);
		Assert.All(tank.WheelColliderArray, w => { Assert.Equal(0, w.motorTorque); Assert.Equal(10, w.brakeTorque); });

		// Reverse below top speed, then the brake overrides whatever the pedals set.
		tank.rb.velocity = Vector3.zero;
		hero.BreakOn();
		Host.Step(0.02f);
		Assert.All(tank.WheelColliderArray, w => Assert.Equal(-50, w.motorTorque));
		tank.touchDownBack();
		Host.Step(0.02f);
		// touchDownBack overrides the reverse: every wheel drops to motor 0 and takes brake torque
		// 100.
		Assert.All(tank.WheelColliderArray, w => { Assert.Equal(0, w.motorTorque); Assert.Equal(100, w.brakeTorque); });
	}

	[Fact]
	public void SteeringButtonsTurnTheFrontWheelsByTheSpeed()
	{
		Cardriving tank = BuildTank();

		// At rest the buttons give the full 30 degrees: left negative, right positive.
		tank.leftCheckDown();
		Host.Step(0.02f);
		Assert.Equal(-30f, tank.WheelColliderArray[0].steerAngle, 3);
		Assert.Equal(-30f, tank.WheelColliderArray[1].steerAngle, 3);
		tank.leftCheckUp();
		tank.rightCheckDown();
		// The velocity is set before the step so that the speed read during that frame is 25.
		tank.rb.velocity = new Vector3(25, 0, 0);
		Host.Step(0.02f);
		Assert.Equal(22.5f, tank.WheelColliderArray[0].steerAngle, 3);
		tank.rightCheckUp();
		Host.Step(0.02f);
		Assert.Equal(0f, tank.WheelColliderArray[0].steerAngle);
	}

	[Fact]
	public void TheSavedControlSettingPicksTheSteering()
	{
		Cardriving tank = BuildTank();
		// The stick transform is assigned before control is switched to 4, since the stick branch
		// reads the knob's local position.
		tank.stick = GameObject.Find("joystick/knob").transform;

		// Stick: x 0.4 gives 10 degrees.
		PlayerPrefs.SetInt("control", 4);
		tank.stick.localPosition = new Vector3(0.4f, 0, 0);
		Host.Run(0.1f);
		Assert.Equal(10f, tank.WheelColliderArray[0].steerAngle, 3);

		// Keyboard: the left arrow at rest turns 30 degrees left.
		PlayerPrefs.SetInt("control", 2);
		Host.Press("left");
		Host.Step(0.02f);
		Assert.Equal(-30f, tank.WheelColliderArray[0].steerAngle, 3);
	}

	[Fact]
	public void TurretAndBarrelFollowTheKnobWithinTheirLimits()
	{
		BuildTank();
		Transform knob = GameObject.Find("joystick/knob").transform;
		Transform turret = GameObject.Find("Tank/turret").transform;
		Transform barrel = GameObject.Find("Tank/turret/barrel").transform;

		// Knob x 0.5 for 10 frames turns the turret 3 degrees, 0.3 per frame; then x -0.5 for 20
		// frames undoes those 3 and adds 3 more the other way, which localEulerAngles reports as
		// 357 because it stays in 0 to 360.
		knob.localPosition = new Vector3(0.5f, 0, 0);
		for (int i = 0; i < 10; i++) Host.Step(0.02f);
		Assert.Equal(3f, turret.localEulerAngles.y, 2);
		knob.localPosition = new Vector3(-0.5f, 0, 0);
		for (int i = 0; i < 20; i++) Host.Step(0.02f);
		Assert.Equal(357f, turret.localEulerAngles.y, 2);

		// Up raises the barrel 0.3 degrees a frame and stops at 40; down lowers it as smoothly
		// back to level.
		knob.localPosition = new Vector3(0, 0.5f, 0);
		Host.Run(4f);
		// A raised barrel pitches up, which Unity reports as x near 320, so subtracting 360 gives
		// about -40; the range lets one 0.3 step pass the limit.
		float raised = barrel.eulerAngles.x - 360;
		Assert.InRange(raised, -40.31f, -40f);
		knob.localPosition = new Vector3(0, -0.5f, 0);
		Host.Run(4f);
		// Adding 180, taking modulo 360 and subtracting 180 maps the angle to -180..180, so a
		// level barrel reads near 0 whether eulerAngles.x is 0 or 359.9; the upper bound allows
		// one 0.3 step.
		Assert.InRange((barrel.eulerAngles.x + 180) % 360 - 180, -0.01f, 0.31f);
	}

	[Fact]
	public void FireModeSwapsTheControlsAndLeavingItResetsTheAim()
	{
		BuildTank();
		RunBullet gun = Gun();
		Hero hero = GameObject.Find("final_city").GetComponent<Hero>();

		gun.Fire_Mode();
		Assert.True(gun.Fire_Mode_Camera.enabled);
		Assert.True(gun.Tank_Scope.enabled);
		Assert.False(gun.Sterring.enabled);
		// Turret and barrel are turned by hand so that the second Fire_Mode call can be seen
		// resetting both local rotations to identity.
		gun.TankFireObject.transform.Rotate(0, 30, 0);
		gun.FirePureObj.transform.Rotate(-20, 0, 0);

		gun.Fire_Mode();
		Assert.False(gun.Fire_Mode_Camera.enabled);
		Assert.True(gun.Sterring.enabled && hero.AccelaterBT.enabled && hero.SteeringWheel.enabled && hero.BreakBT.enabled);
		Assert.Equal(Quaternion.identity, gun.TankFireObject.transform.localRotation);
		Assert.Equal(Quaternion.identity, gun.FirePureObj.transform.localRotation);

		// With the turret camera switched off the gun does not fire.
		gun.Tank_Change_Camera_Pos();
		gun.OnPointerDown();
		Host.Run(0.5f);
		Assert.False(carcamcsharp.FireZoom);
		Assert.Null(GameObject.Find("tank_shell(Clone)"));
	}

	[Fact]
	public void RunningOverCitizensPays100Each()
	{
		Cardriving tank = BuildTank();
		GameObject girl = null, man = null;
		Host.Build(() =>
		{
			girl = Scene.Make("Citizen_character/citizen12");
			girl.tag = "girl_citizen";
			girl.AddComponent<Animation>();
			girl.AddComponent<CharacterController>();
			girl.AddComponent<WanderMale>();
			// The girl carries GirlFightControl and the man MaleFightControl, each with health
			// 100, and tags that tell the tank which kind it hit.
			girl.AddComponent<GirlFightControl>().MaleHealth = 100;
			man = Scene.Make("Citizen_character/citizen27 (1)");
			man.tag = "male_citizen";
			man.AddComponent<Animation>();
			man.AddComponent<CharacterController>();
			man.AddComponent<WanderMale>();
			man.AddComponent<MaleFightControl>().MaleHealth = 100;
			Scene.WireAll();
		});
		PlayerPrefs.SetInt("Total_Money", 1000);

		// Each collision adds 100 to Total_Money: 1000 becomes 1100 after the girl and 1200 after
		// the man.
		Host.Send(tank.gameObject, "OnCollisionEnter", new Collision(girl));
		Assert.Equal(1100, PlayerPrefs.GetInt("Total_Money"));
		Host.Send(tank.gameObject, "OnCollisionEnter", new Collision(man));
		Assert.Equal(1200, PlayerPrefs.GetInt("Total_Money"));
		Host.Step(0.02f);

		// One frame later both have stopped wandering and the girl has lost her
		// CharacterController; after ten more seconds the girl object is destroyed, which Unity's
		// bool conversion reports as false, while the man remains.
		Assert.False(girl.GetComponent<WanderMale>().enabled);
		Assert.False(man.GetComponent<WanderMale>().enabled);
		Assert.Null(girl.GetComponent<CharacterController>());
		Host.Run(10f);
		Assert.False(girl);
		Assert.True(man);
	}
}
