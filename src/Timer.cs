/*
 * Counts a time budget down on every frame and writes it to a Text label as minutes and seconds.
 * When the budget reaches zero, it calls policesirenStop on the BGSound component of the ForSound
 * object. It then runs a time-out sequence chosen by the GRAND_LEVEL PlayerPrefs value. The first
 * pass, while TimesUpCount is 0, sets Time.timeScale to 0 and shows the gamehandle completion
 * canvas found on MapCamera. For levels 2 to 24 it also sets one of gamehandle's static unlock
 * flags and arranges buttons, result images or stars for that level. A later pass, once time flows
 * again and the timer falls back to zero, sets timeScale to 1 and hides that canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	/// <summary>
	/// These hold the last formatted minutes and seconds. They are only recomputed while timer is
	/// positive, so once it reaches zero the label keeps showing the last values.
	/// </summary>
	private string minsDisplay;
	private string secsDisplay;
	
	/// <summary>
	/// The label is written on every frame in Update, even though Start disables it.
	/// </summary>
	public Text temp;
	
	/// <summary>
	/// A value of 0 means the first time-out pass has not run yet. Each level branch sets it to 1,
	/// and nothing in this class sets it back to 0. Because it is static, all Timer instances share
	/// it.
	/// </summary>
	public static int TimesUpCount;
	/// <summary>
	/// This button and the continue button are switched on or off per level when time runs out.
	/// </summary>
	public RawImage lvl_homeBT;
	public RawImage lvl_continueBT;
	/// <summary>
	/// Seconds remaining, shared by all instances because it is static. For example, 5000 displays
	/// as (int)5000/60 = 83 minutes with 5000 - 4980 = 20 seconds left over, which gives "83:20".
	/// </summary>
	public static float timer = 5000f;

	// Use this for initialization
	void Start () {
		
		// The continue button is left in whatever state the scene gives it. The home button starts
		// hidden and is switched on only by the level branches that set it.
		temp.enabled = false;
		lvl_homeBT.enabled=false;

	}
	
	// Update is called once per frame
	void Update () {
		
		// Time.deltaTime is scaled by Time.timeScale. While the scale is 0 the countdown therefore
		// freezes, and the time-out branches rely on this.
		timer -= Time.deltaTime;

		if(timer > 0) {
			// The float is truncated to whole seconds before the integer division, so 125.7 gives
			// 125/60 = 2 minutes.
			minsDisplay = ((int)timer /60).ToString();
			secsDisplay = ((int)timer).ToString();

			// The seconds are padded with a leading zero unless the part left after whole minutes
			// exceeds 10. For example, 125.7 leaves 5.7, so the text becomes "0"+"5" and the label
			// reads "2:05". A value of 130.4 leaves 10.4, which gives "10" and a label of "2:10".
			if( timer - (int.Parse(minsDisplay) * 60) >10){
				secsDisplay = ((int)timer - (int.Parse(minsDisplay) * 60)).ToString();
			}
			else
				secsDisplay = "0"+((int)timer - (int.Parse(minsDisplay) * 60)).ToString();
		}
		


		// This runs whether or not the timer is still positive, so the label freezes on the last
		// computed text once time is up.
		temp.text = minsDisplay + ":" + secsDisplay;
		
		if (timer<=0)  //self condition
		{
		// This lookup and the stop call repeat on every frame that timer is zero or below, not
		// just once.
		GameObject tempe = GameObject.Find("ForSound");
		BGSound gt = tempe.GetComponent<BGSound>();
		gt.policesirenStop();

		// First pass: pause play and show the level's result screen.
		if (TimesUpCount == 0) {
				// Each level number read from GRAND_LEVEL has a branch (8 shares 9's). No branch
				// exists for values outside 1 to 24, so for those TimesUpCount stays 0, play is
				// never paused, and this check repeats on every frame.
				if (PlayerPrefs.GetInt("GRAND_LEVEL") == 1) {

			// Timer is parked at 0.1 and timeScale is set to 0 on the next line, so deltaTime is 0
			// and timer stays at 0.1. Later frames then take the positive path, display "0:00" and
			// skip this whole block, which stops the first pass from repeating.
			timer=0.1f;
			Time.timeScale = 0;
			GameObject temp = GameObject.Find("MapCamera");
			gamehandle gt2 = temp.GetComponent<gamehandle>();
			gt2.levelcompoletedCANVAS.enabled = true;			
			gt2.stars();
			// Only level 1 also zeroes these gamehandle counters.
			gt2.seconds = 0;
			gt2.minutes = 0;
			TimesUpCount = 1;
		}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 2) {
							Debug.Log ("Canvaslvl2");
				
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;

					// Levels 2 and 20 call diamond_MONEY on the AI_Car_7 object instead of calling
					// stars().
					GameObject tempC = GameObject.Find("AI_Car_7");
					Car7 gtC = tempC.GetComponent<Car7> ();
					gtC.diamond_MONEY ();

					// Levels 2 to 4 set pistolUnlock, while level 1 sets no unlock flag at all.
					gamehandle.pistolUnlock = 1;
					
					TimesUpCount = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 3) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					
					TimesUpCount = 1;
					gamehandle.pistolUnlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 4) {


					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					// Result layout used by levels 4 to 6, 8, 9, 11, 16, 17 and 22: badIMG is
					// shown, the home button is visible and the continue button is hidden.
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.levelcompoletedCANVAS.enabled = true;
					gt2.badIMG.enabled = true;
					TimesUpCount = 1;
					gamehandle.pistolUnlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 5) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					gt2.badIMG.enabled = true;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					TimesUpCount = 1;
					// Levels 5 to 15 set ak47Unlock.
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 6) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled = true;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 7) {


					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					TimesUpCount = 1;
					lvl_homeBT.enabled=false;
					lvl_continueBT.enabled=true;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 8 || PlayerPrefs.GetInt("GRAND_LEVEL") == 9) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled = true;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 10) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					// Level 10 shows badIMG but offers the continue button instead of the home
					// button.
					lvl_homeBT.enabled=false;
					lvl_continueBT.enabled=true;
					gt2.badIMG.enabled = true;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 11) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled = true;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 12) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					TimesUpCount = 1;
					// Levels 12 to 14 enable the continue button and leave the home button in its
					// current state.
					lvl_continueBT.enabled=true;
					gamehandle.ak47Unlock = 1;
				}


				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 13) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					TimesUpCount = 1;
					lvl_continueBT.enabled=true;
					gamehandle.ak47Unlock = 1;
				}


				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 14) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					TimesUpCount = 1;
					lvl_continueBT.enabled=true;
					gamehandle.ak47Unlock = 1;
				}


				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 15) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					
					TimesUpCount = 1;
					gamehandle.ak47Unlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 16) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled=true;
					// Levels 16 to 24 set rpgUnlock.
					gamehandle.rpgUnlock = 1;
				}


				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 17) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled=true;
					gamehandle.rpgUnlock = 1;

					
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 18) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=false;
					lvl_continueBT.enabled=true;
					// Level 18 turns on excellantIMG and all three star images directly rather
					// than calling stars().
					gt2.excellantIMG.enabled=true;
					gt2.star1.enabled=true;
					gt2.star2.enabled=true;
					gt2.star3.enabled=true;
					gamehandle.rpgUnlock = 1;
					
					
				}


				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 19) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					
					TimesUpCount = 1;
					gamehandle.rpgUnlock = 1;


				}
				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 20) {
							Debug.Log ("Canvaslvl20");
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
							gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					GameObject tempC = GameObject.Find("AI_Car_7");
					Car7 gtC = tempC.GetComponent<Car7> ();
					gtC.diamond_MONEY ();
					gamehandle.rpgUnlock = 1;
					
					TimesUpCount = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 21) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					
					TimesUpCount = 1;
					gamehandle.rpgUnlock = 1;
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 22) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=true;
					lvl_continueBT.enabled=false;
					gt2.badIMG.enabled=true;
					gamehandle.rpgUnlock = 1;

					
				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 23) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;
					TimesUpCount = 1;
					lvl_homeBT.enabled=false;
					lvl_continueBT.enabled=true;
					// Level 23 shows excellantIMG without enabling any star images.
					gt2.excellantIMG.enabled=true;
					gamehandle.rpgUnlock = 1;


				}

				else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 24) {
					
					
					timer=0.1f;
					Time.timeScale = 0;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = true;			
					gt2.stars();
					gamehandle.rpgUnlock = 1;
					
					TimesUpCount = 1;
				}

				
		} 
		else if(TimesUpCount == 1)			{
				// All three level groups here do the same thing. Level 25 is listed even though
				// the first pass has no branch for it. Since TimesUpCount stays 1, this block runs
				// on every frame that timer is at or below zero.
				if (PlayerPrefs.GetInt("GRAND_LEVEL") == 1 || PlayerPrefs.GetInt("GRAND_LEVEL") == 2 || PlayerPrefs.GetInt("GRAND_LEVEL") == 3 || PlayerPrefs.GetInt("GRAND_LEVEL") == 4 || PlayerPrefs.GetInt("GRAND_LEVEL") == 5 || PlayerPrefs.GetInt("GRAND_LEVEL") == 6 || PlayerPrefs.GetInt("GRAND_LEVEL") == 7 || PlayerPrefs.GetInt("GRAND_LEVEL") == 8 || PlayerPrefs.GetInt("GRAND_LEVEL") == 9 || PlayerPrefs.GetInt("GRAND_LEVEL") == 10) {
					
					
				// Play resumes at normal speed and the completion canvas is hidden again.
				Time.timeScale = 1;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = false;			
				} else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 11 || PlayerPrefs.GetInt("GRAND_LEVEL") == 12 || PlayerPrefs.GetInt("GRAND_LEVEL") == 13 || PlayerPrefs.GetInt("GRAND_LEVEL") == 14 || PlayerPrefs.GetInt("GRAND_LEVEL") == 15 || PlayerPrefs.GetInt("GRAND_LEVEL") == 16 || PlayerPrefs.GetInt("GRAND_LEVEL") == 17 || PlayerPrefs.GetInt("GRAND_LEVEL") == 18 || PlayerPrefs.GetInt("GRAND_LEVEL") == 19 || PlayerPrefs.GetInt("GRAND_LEVEL") == 20) {
					
					Time.timeScale = 1;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = false;	
					
				} else if (PlayerPrefs.GetInt("GRAND_LEVEL") == 21 || PlayerPrefs.GetInt("GRAND_LEVEL") == 22 || PlayerPrefs.GetInt("GRAND_LEVEL") == 23 || PlayerPrefs.GetInt("GRAND_LEVEL") == 24 || PlayerPrefs.GetInt("GRAND_LEVEL") == 25) {
					
					Time.timeScale = 1;
					GameObject temp = GameObject.Find("MapCamera");
					gamehandle gt2 = temp.GetComponent<gamehandle>();
					gt2.levelcompoletedCANVAS.enabled = false;							
				}
			}
		
		
		} //self condition end

		

	}	
}
