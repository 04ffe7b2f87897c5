/*
 * Exercises the camera scripts inside the stub host: each test resets Host, builds its scene
 * inside Host.Build, then advances time with Host.Step or Host.Run and checks positions, facing
 * directions, field of view or spawned objects. Rig builds the main camera with CamHandle and
 * Camera plus a named vehicle with a Rigidbody. Hero.bikeCAM_POS is static state shared between
 * tests, so each car test sets it first and the reversing test puts it back to 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests
{
	/// <summary>
	/// Passes when the two points are closer than the tolerance, 0.02 by default; the failure
	/// message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.02f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}

	/// <summary>
	/// Compares unit vectors to within 0.001, which is about 0.06 degrees of aim.
	/// </summary>
	static void Looks(Transform camera, Vector3 point)
	{
		Near((point - camera.position).normalized, camera.forward, 1e-3f);
	}

	// "Main Camera" with CamHandle, and the named vehicle with its body.
	static CamHandle Rig(string vehicle, Vector3 at, float yaw)
	{
		CamHandle cam = null;
		Host.Reset();
		Host.Build(() =>
		{
			cam = Scene.Add<CamHandle>("Main Camera");
			cam.gameObject.AddComponent<Camera>();
			GameObject car = Scene.Make(vehicle);
			car.AddComponent<Rigidbody>();
			car.transform.position = at;
			car.transform.eulerAngles = new Vector3(0, yaw, 0);
			Scene.WireAll();
		});
		return cam;
	}

	[Fact]
	public void CarCameraFollowsTheChosenCarFromBehindAndLooksAtIt()
	{
		Hero.bikeCAM_POS = 0;
		CamHandle cam = Rig("AI_Car_1", new Vector3(10, 0, 5), 90);
		Transform car = GameObject.Find("AI_Car_1").transform;
		Host.Run(1f);
		// Before ChangeCarCam is called, the camera stays at the origin even after a second of
		// running.
		Near(Vector3.zero, cam.transform.position);

		PlayerPrefs.SetInt("Gangster_ChoosedVehicle", 1);
		cam.ChangeCarCam();
		car.GetComponent<Rigidbody>().velocity = new Vector3(10, 0, 0);
		Host.Run(6f);
		// A yaw of 90 turns the car's forward to +x, so the expected spot is 3.4 behind the car
		// and 0.94 above it.
		Near(car.position + new Vector3(-3.4f, 0.94f, 0), cam.transform.position);
		Looks(cam.transform, car.position);
		Assert.Equal(70f, cam.GetComponent<Camera>().fieldOfView, 3);
	}

	[Fact]
	public void CarCameraSwingsRoundWhenReversingAndAimsAboveTheBike()
	{
		Hero.bikeCAM_POS = 1;
		CamHandle cam = Rig("Sam_bike_lvl22", Vector3.zero, 0);
		Transform bike = GameObject.Find("Sam_bike_lvl22").transform;
		Host.Step(0.02f);
		PlayerPrefs.SetInt("Gangster_ChoosedVehicle", 9);
		cam.ChangeCarCam();
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -1);
		Host.Run(8f);
		// Reversing at 1 unit per second for 8 s should settle the yaw at 140 degrees and the
		// level distance at 2.39, aiming one unit above the bike.
		Assert.Equal(140f, cam.transform.eulerAngles.y, 0);
		Vector3 flat = cam.transform.position - bike.position;
		Assert.Equal(2.39f, new Vector3(flat.x, 0, flat.z).magnitude, 2);
		Looks(cam.transform, bike.position + new Vector3(0, 1, 0));
		// Restored so later tests start from the default camera position.
		Hero.bikeCAM_POS = 0;
	}

	[Fact]
	public void HeroCameraAndLookAtControllerTrackTheirTargets()
	{
		cameravisible follow = null;
		LookAtTargetController snap = null, smooth = null, idle = null;
		Host.Reset();
		Host.Build(() =>
		{
			follow = Scene.Add<cameravisible>("HeroCam");
			snap = Scene.Add<LookAtTargetController>("snap");
			smooth = Scene.Add<LookAtTargetController>("smooth");
			idle = Scene.Add<LookAtTargetController>("idle");
			follow.lookat = snap.Target = smooth.Target = Scene.Make("mainPlayer").transform;
			snap.smooth = false;
			snap.transform.position = smooth.transform.position = idle.transform.position = new Vector3(0, 0, -5);
		});
		Transform player = follow.lookat;
		player.position = new Vector3(5, 0, 5);
		Host.Step(0.02f);
		Near(player.position + Quaternion.Euler(-8, 0, 0) * new Vector3(0, 0.5f, -1.5f), follow.transform.position);
		Looks(follow.transform, player.position);
		Looks(snap.transform, player.position);
		// After one 0.02 s step the smoothed controller still faces within about 8 degrees of +z,
		// while the snapping one already faces the player.
		Assert.True(Vector3.Dot(smooth.transform.forward, Vector3.forward) > 0.99f);
		// Without a target, the idle controller keeps its starting forward.
		Near(Vector3.forward, idle.transform.forward);

		Host.Run(2f);
		Looks(smooth.transform, player.position);
		Near(Vector3.forward, idle.transform.forward);
	}

	[Fact]
	public void FarCameraAdvancesAndSpawnsCitizensOnlyAwayFromThePlayer()
	{
		visiblecamera cam = null;
		Host.Reset();
		Host.Build(() =>
		{
			Scene.Make("mainPlayer").tag = "Player";
			cam = Scene.Add<visiblecamera>("cam");
			cam.transform.position = new Vector3(0, 0, -25);
		});
		Host.Step(0.5f);
		// A half-second step moves the camera 2 units forward, from z −25 to −23, and two citizens
		// appear.
		Near(new Vector3(0, 0, -23), cam.transform.position);
		Assert.Equal(2, Host.Roots().Count(t => t.name == "citizen12356"));

		cam.transform.position = new Vector3(0, 0, -40);
		Host.Step(0.5f);
		Assert.Equal(3, Host.Roots().Count(t => t.name == "citizen12356"));

		// Placed at z −10, the camera does not advance and no further citizen appears.
		cam.transform.position = new Vector3(0, 0, -10);
		Host.Step(0.5f);
		Near(new Vector3(0, 0, -10), cam.transform.position);
		Assert.Equal(3, Host.Roots().Count(t => t.name == "citizen12356"));
	}
}
