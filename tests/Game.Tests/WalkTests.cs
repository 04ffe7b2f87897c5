/*
 * Checks the on-foot controls: the joystick knob's local position picks a speed band and animation
 * clip, arrow keys walk and turn, and a released control leaves the player standing. City resets
 * the statics the movement reads, namely the timer, the three FireBullet run-firing flags and
 * DestroyBullet.ply_rotation, then builds the city and steps one frame.
 */
using UnityEngine;
using Xunit;

public class WalkTests
{
	static GameObject City()
	{
		Host.Reset();
		Timer.timer = 300;
		FireBullet.pistol_run_firing = FireBullet.ak47_run_firing = FireBullet.rpg_run_firing = 0;
		DestroyBullet.ply_rotation = 0;
		Host.Build(() => { Scene.Splash(); Scene.City(); Scene.WireAll(); });
		Host.Step(0.02f);
		return GameObject.Find("mainPlayer");
	}

	static Animation Body() { return GameObject.Find("mainPlayer/GameObject").GetComponent<Animation>(); }

	[Fact]
	public void PushedKnobMovesThePlayer()
	{
		GameObject player = City();
		Vector3 start = player.transform.position;
		GameObject.Find("joystick/knob").transform.localPosition = new Vector3(0, 0.6f, 0);
		Host.Run(1f);
		// Knob y 0.6 for one second moves the player 3 along z, a speed of 3 per second, with x
		// unchanged.
		Assert.Equal(3f, player.transform.position.z - start.z, 2);
		Assert.Equal(start.x, player.transform.position.x, 3);
		Assert.True(Body().IsPlaying("sam_run"));
	}

	[Fact]
	public void KnobBandPicksSpeedAndClipArmedOrNot()
	{
		GameObject player = City();
		Transform knob = GameObject.Find("joystick/knob").transform;
		knob.localPosition = new Vector3(0, 0.3f, 0);
		Host.Step(0.1f);
		// Knob y 0.3 falls in the walk band: movementSpeed 0.5 with the sam_walk clip.
		Assert.Equal(0.5f, Controller3DExample.movementSpeed);
		Assert.True(Body().IsPlaying("sam_walk"));

		// A slight push left walks as fast as a slight push forward.
		knob.localPosition = new Vector3(-0.06f, 0, 0);
		float left = player.transform.position.x;
		Host.Step(0.1f);
		Assert.Equal(0.5f, Controller3DExample.movementSpeed);
		// At speed 0.5 a 0.1 s step moves the player 0.05 to the left.
		Assert.Equal(left - 0.05f, player.transform.position.x, 3);

		FireBullet.pistol_run_firing = 1;
		knob.localPosition = new Vector3(-0.1f, 0, 0);
		float x = player.transform.position.x;
		Host.Step(0.1f);
		// With the pistol flag at 1, knob x -0.1 gives speed 3 and the pistol run clip, so the
		// same 0.1 s step moves 0.3.
		Assert.Equal(3f, Controller3DExample.movementSpeed);
		Assert.True(Body().IsPlaying("sam_pistolRUN"));
		Assert.Equal(x - 0.3f, player.transform.position.x, 3);

		// A centred knob matches no band: the player stands.
		knob.localPosition = Vector3.zero;
		Vector3 still = player.transform.position;
		Host.Run(0.5f);
		Assert.Equal(still, player.transform.position);
	}

	[Fact]
	public void ArrowKeysWalkAndTurn()
	{
		GameObject player = City();
		Host.Press("up");
		Host.Run(1f);
		// Holding up for one second moves the player 5 along z.
		Assert.Equal(5f, player.transform.position.z, 2);

		Host.Press("right");
		Host.Run(0.2f);
		// Holding right for 0.2 s turns the player 12 degrees, 60 degrees per second.
		Assert.Equal(12f, player.transform.eulerAngles.y, 2);
		Host.Release("right");
		Host.Release("up");
		Host.Step(0.02f);
		Vector3 stop = player.transform.position;
		float yaw = player.transform.eulerAngles.y;
		Host.Run(0.5f);
		Assert.Equal(stop, player.transform.position);
		Assert.Equal(yaw, player.transform.eulerAngles.y);
	}
}
