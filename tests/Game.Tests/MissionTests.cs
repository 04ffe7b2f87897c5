/*
 * Drives the city mission flow through the test host: each test builds a city at a chosen
 * GRAND_LEVEL, then feeds trigger messages or lets the clock run out. It checks the result canvas,
 * stars, rating images, buttons, saved prefs and time scale that follow. City resets the host and
 * every static counter these tests read (Timer.timer, Timer.TimesUpCount, gamehandle.citizen_kill)
 * before building, because static values outlive a single test. The level pref is written before
 * Host.Build runs, and one 0.02 s step follows the build so the new components run once before a
 * test acts.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	static gamehandle City(int level)
	{
		Host.Reset();
		// 5000 s keeps the clock far from zero, so no time-up can fire unless a test lowers the
		// timer itself.
		Timer.timer = 5000f;
		Timer.TimesUpCount = 0;
		gamehandle.citizen_kill = 0;
		PlayerPrefs.SetInt("GRAND_LEVEL", level);
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			Scene.City();
			Scene.Add<Car7>("AI_Car_7");
			Scene.Make("AI_Car_7/Cube_car1");
			Scene.WireAll();
		});
		// Health is set after the build so the player is alive whatever the built component
		// started with.
		GameObject.Find("mainPlayer").GetComponent<PlayerDamage>().health = 100;
		var handle = GameObject.Find("MapCamera").GetComponent<gamehandle>();
		// The result images start hidden in the scene.
		foreach (var image in new[] { handle.badIMG, handle.goodIMG, handle.excellantIMG, handle.star1, handle.star2, handle.star3 })
			image.enabled = false;
		// One step so the wired components run a frame before the caller sends anything.
		Host.Step(0.02f);
		return handle;
	}

	/// <summary>
	/// Gives a trigger message something to carry: a box collider at the path whose tag picks the
	/// branch the receiving handler takes.
	/// </summary>
	static Collider Tagged(string path, string tag)
	{
		var col = Scene.Add<BoxCollider>(path);
		col.tag = tag;
		return col;
	}

	[Fact]
	public void FinishPointPassesTheLevel()
	{
		var handle = City(4);
		var finish = Tagged("Level4_finsh", "lvl4_finish");
		// The car receives the finish collider as if physics had reported the overlap.
		Host.Send(GameObject.Find("AI_Car_7"), "OnTriggerEnter", finish);
		Host.Step(0.02f);

		Assert.True(handle.levelcompoletedCANVAS.enabled);
		// Finishing level 4 unlocks level 5, while GRAND_LEVEL itself stays at 4.
		Assert.Equal(5, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal(4, PlayerPrefs.GetInt("GRAND_LEVEL"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(handle.star3.enabled && handle.excellantIMG.enabled);
		Assert.False(handle.timesTXT.enabled);
		var timer = GameObject.Find("MapCamera").GetComponent<Timer>();
		Assert.True(timer.lvl_continueBT.enabled);
		Assert.False(timer.lvl_homeBT.enabled);
		// A destroyed Unity object converts to false, so this checks that the finish point is
		// removed once passed.
		Assert.False(finish.gameObject);
	}

	[Fact]
	public void TimeUpOnLevelOneRatesByKills()
	{
		var handle = City(1);
		gamehandle.citizen_kill = 3;
		// 0.01 s left against a 0.02 s step: the clock crosses zero in the very next step and
		// time-up fires once.
		Timer.timer = 0.01f;
		Host.Step(0.02f);

		Assert.True(handle.levelcompoletedCANVAS.enabled);
		// On level 1 the rating comes from kills: with 3 kills the screen shows two stars and the
		// "good" image.
		Assert.True(handle.star1.enabled && handle.star2.enabled && handle.goodIMG.enabled);
		Assert.False(handle.star3.enabled || handle.badIMG.enabled || handle.excellantIMG.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Timer.TimesUpCount);
	}

	[Fact]
	public void TimeUpOnLevelTwoRewardsByDiamondsAndUnlocksPistol()
	{
		var handle = City(2);
		PlayerPrefs.SetInt("Total_Money", 1000);
		gamehandle.pistolUnlock = 0;
		var car = GameObject.Find("AI_Car_7");
		for (int i = 0; i < 3; i++)
			Host.Send(car, "OnTriggerEnter", Tagged("diamond" + i, "diamond"));
		Timer.timer = 0.01f;
		Host.Step(0.02f);

		// After three diamonds level_Money reads 3000.
		Assert.Equal(3000, PlayerPrefs.GetInt("level_Money"));
		Assert.True(handle.star1.enabled && handle.star2.enabled && handle.goodIMG.enabled);
		Assert.False(handle.star3.enabled || handle.badIMG.enabled);
		Assert.Equal(1, gamehandle.pistolUnlock);
		Assert.True(handle.levelcompoletedCANVAS.enabled);
	}

	[Fact]
	public void TimeUpOnLevelEightShowsTheFailureScreenAndUnlocksAk47()
	{
		var handle = City(8);
		gamehandle.ak47Unlock = 0;
		Timer.timer = 0.01f;
		Host.Step(0.02f);

		// On level 8 a time-up counts as failure, so only the home button is offered.
		Assert.True(handle.levelcompoletedCANVAS.enabled && handle.badIMG.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Timer.TimesUpCount);
		Assert.Equal(1, gamehandle.ak47Unlock);
		var timer = GameObject.Find("MapCamera").GetComponent<Timer>();
		Assert.True(timer.lvl_homeBT.enabled);
		Assert.False(timer.lvl_continueBT.enabled);
	}

	[Fact]
	public void ClockRunsDownInTimesText()
	{
		var handle = City(1);
		// 126 s minus one second of run time leaves 125 s, shown as minutes and two-digit seconds:
		// 2:05.
		Timer.timer = 126f;
		Host.Run(1f);
		Assert.Equal("2:05", handle.timesTXT.text);
	}

	[Fact]
	public void MissionBannerSlidesInAndOutAndArrowGuides()
	{
		var handle = City(4);
		var mission = Scene.Add<start_Mission>("mission_start");
		var arrow = Scene.Add<Arrow_looket>("mainPlayer/arrow");
		// With the finish point straight along +x from the player, the arrow's forward x must come
		// out as 1.
		Scene.Make("Level4_finsh").transform.position = new Vector3(10, 0, 0);
		var player = GameObject.Find("mainPlayer").GetComponent<Collider>();
		Host.Send(mission.gameObject, "OnTriggerEnter", player);
		Host.Send(mission.gameObject, "OnTriggerExit", player);
		Host.Step(0.02f);

		// Level 4 shows entry 3 of MisionPLAYLevelImage, one below the level number.
		Assert.Same(handle.MisionPLAYLevelImage[3], handle.missonPLAyIG.texture);
		Assert.True(handle.missonPLAyIG.enabled);
		var banner = GameObject.Find("/playarea/missionplay").GetComponent<Animation>();
		Assert.True(banner.IsPlaying("missionPlayRIGHT"));
		Assert.Equal(1f, arrow.transform.forward.x, 3);
		// The banner stays in for a while, and after 5 s it has begun its slide-out clip.
		Host.Run(5f);
		Assert.True(banner.IsPlaying("missionPlayLEFT"));

		int reached = 0;
		var checkpoint = Scene.Add<Checkpoint>("checkpoint");
		// The callback counts activations, so exactly one player entry must raise exactly one.
		checkpoint.CheckpointActivated = () => reached++;
		Host.Send(checkpoint.gameObject, "OnTriggerEnter", player);
		Assert.Equal(1, reached);
	}
}
