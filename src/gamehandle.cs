using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's state on "MapCamera", beside Timer: kill count, weapon unlocks, level flags, the
/// play screen's clock and the result screen.
/// </summary>
public class gamehandle : MonoBehaviour {

	public static int citizen_kill;
	public static int pistolUnlock;
	public static int ak47Unlock;
	public static int rpgUnlock;
	public static int p_sairan_lvl20;
	public static int arrow_lvl4;
	public static int car4_lvl5;
	public static int lvl7_carblast;

	public Canvas levelcompoletedCANVAS;
	public RawImage badIMG;
	public RawImage goodIMG;
	public RawImage excellantIMG;
	public RawImage star1;
	public RawImage star2;
	public RawImage star3;
	public RawImage timerIMG;
	public RawImage CarICON_lvl5;
	public RawImage CarICON_RIGHT_lvl5;
	public RawImage CarICON_WORNG_lvl5;
	public RawImage missonPLAyIG;
	public Text timesTXT;
	public Texture[] MisionPLAYLevelImage;
	public int seconds;
	public int minutes;

	void Start () {
		// Each flag is read only on its own level, so they are all set for the level objectives.
		arrow_lvl4 = 1;
		car4_lvl5 = 1;
		lvl7_carblast = 1;
	}

	void Update () {
		// The play screen's clock shows the time Timer has left.
		if (Timer.timer > 0) {
			minutes = (int)Timer.timer / 60;
			seconds = (int)Timer.timer % 60;
		}
		timesTXT.text = minutes + ":" + seconds.ToString ("00");
	}

	/// <summary>
	/// The mission is passed: shows the result screen, pauses, and unlocks the next level.
	/// GRAND_LEVEL stays, as callers read it afterwards as the level just played.
	/// </summary>
	public void levelUpValueSet11 () {
		levelcompoletedCANVAS.enabled = true;
		Time.timeScale = 0;
		int nextLevel = PlayerPrefs.GetInt ("GRAND_LEVEL") + 1;
		if (PlayerPrefs.GetInt ("unlockLevel") < nextLevel)
			PlayerPrefs.SetInt ("unlockLevel", nextLevel);
	}

	/// <summary>
	/// Rates the level by kills, as Car7.diamond_MONEY rates by diamonds: 0 bad, 1 one star and
	/// bad, 2 to 4 two stars and good, 5 or more three stars and excellent.
	/// </summary>
	public void stars () {
		if (citizen_kill == 0) {
			badIMG.enabled = true;
			goodIMG.enabled = false;
			excellantIMG.enabled = false;
		} else if (citizen_kill == 1) {
			star1.enabled = true;
			badIMG.enabled = true;
			goodIMG.enabled = false;
			excellantIMG.enabled = false;
		} else if (citizen_kill > 1 && citizen_kill <= 4) {
			star1.enabled = true;
			star2.enabled = true;
			goodIMG.enabled = true;
			badIMG.enabled = false;
			excellantIMG.enabled = false;
		} else if (citizen_kill > 4) {
			star1.enabled = true;
			star2.enabled = true;
			star3.enabled = true;
			excellantIMG.enabled = true;
			badIMG.enabled = false;
			goodIMG.enabled = false;
		}
	}
}
