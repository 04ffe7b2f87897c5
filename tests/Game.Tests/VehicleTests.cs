/*
 * Covers getting into and out of vehicles in the city. The player's trigger with a vehicle's
 * collider arms the drive button, CarTakeClick and HeroTakeClick swap the player, joystick, pedal
 * buttons and cameras, and GRAND_LEVEL changes the outcome: level 5 wants car 4, level 6 hides the
 * drive button, car 7 on level 4 shows a guide arrow, the level 22 bike is timed, and on level 25
 * the helicopter takes the follow camera. City rebuilds the whole scene for each case, resetting
 * Timer.timer and Hero.bikeCAM_POS first, and runs the optional action before wiring.
 */
using System;
using UnityEngine;
using Xunit;

public class VehicleTests
{
	// The city on the given level, with whatever the test adds.
	static Hero City(int level, Action extra = null)
	{
		Host.Reset();
		Timer.timer = 300;
		Hero.bikeCAM_POS = 0;
		PlayerPrefs.SetInt("123456", 100);
		PlayerPrefs.SetInt("gang_Sound", 1);
		PlayerPrefs.SetInt("GRAND_LEVEL", level);
		Host.Build(() =>
		{
			Scene.Splash();
			Scene.City();
			// AI_Car_1 gets a collider child for Approach to send and a Cube_car1 child at (3, 0,
			// 7), whose position the exit test expects the player to take.
			Scene.Add<BoxCollider>("AI_Car_1/collider");
			Scene.Make("AI_Car_1/Cube_car1").transform.position = new Vector3(3, 0, 7);
			extra?.Invoke();
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return GameObject.Find("final_city").GetComponent<Hero>();
	}

	static void Approach(string vehicle)
	{
		// Walking into a vehicle is simulated by sending mainPlayer OnTriggerEnter with the
		// vehicle's collider child.
		Host.Send(GameObject.Find("mainPlayer"), "OnTriggerEnter", GameObject.Find(vehicle + "/collider").GetComponent<Collider>());
	}

	[Fact]
	public void HeliTakeOnLevel25PutsTheFollowCameraOnTheHelicopter()
	{
		Hero hero = City(25, () =>
		{
			Scene.Make("final_city").GetComponent<Hero>().FollowCamera = Scene.Add<FollowTargetCamera>("FolowCamera").gameObject;
			Scene.Make("HelicopterModel").transform.position = new Vector3(10, 5, 20);
		});
		hero.HeliTakeClick();
		Host.Step(0.02f);
		Transform cam = GameObject.Find("FolowCamera").transform;
		// The follow camera sits at the helicopter plus (0, 4, -10): (10, 5, 20) gives (10, 9,
		// 10), and after a move to (0, 5, 50) one frame gives (0, 9, 40).
		Assert.Equal(new Vector3(10, 9, 10), cam.position);
		GameObject.Find("HelicopterModel").transform.position = new Vector3(0, 5, 50);
		Host.Step(0.02f);
		Assert.Equal(new Vector3(0, 9, 40), cam.position);
		Assert.False(hero.MainPlayer.activeSelf);
		Assert.False(hero.joystick.activeSelf);
	}

	[Fact]
	public void EnteringAndLeavingACarSwapsControlsCamerasAndPlayer()
	{
		Hero hero = City(1);
		var walk = hero.MainPlayer.GetComponent<joystickwalk>();
		Approach("AI_Car_1");
		Assert.True(walk.BT_Car_Drive.enabled);
		// Entering AI_Car_1's trigger records vehicle 1 before any button is pressed.
		Assert.Equal(1, PlayerPrefs.GetInt("Gangster_CurentVehicle"));

		hero.CarTakeClick();
		Car1 car = GameObject.Find("AI_Car_1").GetComponent<Car1>();
		Assert.True(car.IsDriveUser);
		Assert.False(hero.MainPlayer.activeSelf);
		Assert.False(hero.joystick.activeSelf);
		Assert.True(hero.AccelaterBT.enabled && hero.BreakBT.enabled && hero.SteeringWheel.enabled);
		Assert.True(hero.MainCam.enabled);
		Assert.False(hero.HeroCam.enabled);
		car.transform.position = new Vector3(0, 0, 30);
		Host.Step(0.02f);
		Transform cam = GameObject.Find("Main Camera").transform;
		// Only x and z are compared: with the car at (0, 0, 30) the camera settles at z 26.6, 3.4
		// behind it.
		Assert.Equal(new Vector3(0, 0, 26.6f), new Vector3(cam.position.x, 0, cam.position.z));

		// Leaving puts the player at Cube_car1, which started at (3, 0, 7) and moved 30 along z
		// with the car.
		hero.HeroTakeClick();
		Assert.False(car.IsDriveUser);
		Assert.True(hero.MainPlayer.activeSelf);
		// At the door, which moved with the car.
		Assert.Equal(new Vector3(3, -34.67f, 37), hero.MainPlayer.transform.position);
		Assert.True(hero.joystick.activeSelf);
		Assert.True(hero.HeroCam.enabled);
		Assert.False(hero.MainCam.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Gangster_ChoosedVehicle"));
	}

	[Fact]
	public void LevelFiveWantsCarFourAndLevelSixHidesTheDriveButton()
	{
		Hero hero = City(5, () =>
		{
			Scene.Add<Rigidbody>("AI_Car_4");
			Scene.Add<Car4>("AI_Car_4");
			Scene.Add<BoxCollider>("AI_Car_4/collider");
		});
		gamehandle handle = GameObject.Find("MapCamera").GetComponent<gamehandle>();
		Approach("AI_Car_1");
		hero.CarTakeClick();
		// Taking the wrong car on level 5 shows the wrong-car icon and leaves the exit button on.
		Assert.True(handle.CarICON_WORNG_lvl5.enabled);
		Assert.True(hero.BT_PLAYER.enabled);
		hero.HeroTakeClick();

		Approach("AI_Car_4");
		hero.CarTakeClick();
		// Car 4 shows the right icon, hides the wrong one, turns the exit button off, opens the
		// level-complete canvas and stores unlockLevel 6.
		Assert.True(handle.CarICON_RIGHT_lvl5.enabled);
		Assert.False(handle.CarICON_WORNG_lvl5.enabled);
		Assert.False(hero.BT_PLAYER.enabled);
		Assert.True(handle.levelcompoletedCANVAS.enabled);
		Assert.Equal(6, PlayerPrefs.GetInt("unlockLevel"));

		hero = City(6);
		Approach("AI_Car_1");
		// On level 6 the approach leaves the drive button disabled and the stored vehicle at 0.
		Assert.False(hero.MainPlayer.GetComponent<joystickwalk>().BT_Car_Drive.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Gangster_CurentVehicle"));
	}

	[Fact]
	public void CarSevenOnAGuideArrowLevelShowsTheArrowAndKeepsThePlayerIn()
	{
		// Each call rebuilds the city on the given level with car 7 and its collider, approaches
		// it and takes it.
		Func<int, Hero> take7 = level =>
		{
			Hero h = City(level, () =>
			{
				Scene.Add<Rigidbody>("AI_Car_7");
				Scene.Add<Car7>("AI_Car_7");
				Scene.Add<BoxCollider>("AI_Car_7/collider");
			});
			Approach("AI_Car_7");
			h.CarTakeClick();
			return h;
		};
		Hero hero = take7(4);
		Assert.True(hero.playerCarARROW.activeSelf);
		Assert.False(hero.BT_PLAYER.enabled);
		Assert.True(hero.playerCar_somke1.activeSelf);

		hero = take7(1);
		Assert.False(hero.playerCarARROW.activeSelf);
		Assert.True(hero.BT_PLAYER.enabled);
	}

	[Fact]
	public void BikeRideIsTimedUnlessThePackIsOwned()
	{
		Func<Hero> bike = () => City(22, () =>
		{
			Scene.Add<Rigidbody>("Sam_bike_lvl22");
			Scene.Add<RealBikeDrive>("Sam_bike_lvl22");
			Scene.Add<BoxCollider>("Sam_bike_lvl22/collider");
		});
		Hero hero = bike();
		Approach("Sam_bike_lvl22");
		hero.CarTakeClick();
		// Without the pack the timer drops from the 300 that City sets to 130, the arrow and bike
		// hero appear and bikeCAM_POS becomes 1.
		Assert.Equal(130f, Timer.timer, 1);
		Assert.True(hero.bike_arrow_lvl22.activeSelf);
		Assert.True(hero.bike_hero_lvl22.activeSelf);
		Assert.Equal(1, Hero.bikeCAM_POS);

		hero = bike();
		// Pack_Objeck is set after the build but before CarTakeClick, so it is in place when the
		// bike is taken; the timer then stays at 300.
		PlayerPrefs.SetInt("Pack_Objeck", 1);
		Approach("Sam_bike_lvl22");
		hero.CarTakeClick();
		Assert.Equal(300f, Timer.timer, 0);
		Assert.False(hero.bike_arrow_lvl22.activeSelf);
		Assert.True(hero.BT_PLAYER.enabled);
		hero.HeroTakeClick();
		Assert.False(hero.bike_hero_lvl22.activeSelf);
		Assert.True(hero.MainPlayer.activeSelf);
	}
}
