/*
 * Tracks the player's health and reacts to whatever the player's trigger volume touches.
 * TakeDamage lowers health, updates the fill bar and text, and clamps health to 0..100. Update
 * polls health every frame, and the first time it reaches 0 or less it runs the death sequence:
 * loss canvas on, controls off, death clip, collider and controller removed, interstitial ad
 * shown. OnTriggerEnter routes by tag: police bullets cost 5 health, the level-finish trigger
 * drives the gamehandle results screen, and citizens are stopped in an idle pose. OnTriggerExit
 * restores their walk.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class PlayerDamage : MonoBehaviour
{
	/// <summary>
	/// Health in percent. TakeDamage divides it by 100 for the bar and clamps it to 0..100.
	/// </summary>
	public float health;
	public Image healthbar;
	public Text life;
	public bool st1;
	/// <summary>
	/// Zero until the death sequence has run, then 1.
	/// </summary>
	int healthcanvasCount;
	public GameObject joystick;
	public Button punch;
	bool leftturn;
	bool rightturn;
	bool up;
	public Canvas youLossCanvas;
	bool YESBT;
	bool NOBT;
	

	void Start ()
	{
		st1 = false;
		youLossCanvas.enabled = false;
	}
	
	void Update ()
	{
			
		// Runs every frame, so by the next frame this plain number replaces the text with the " %"
		// suffix that TakeDamage writes.
		life.text = "" + health;

		// healthcanvasCount acts as a once-only latch. Setting the count to 1 below stops this
		// block from running again on later frames; health stays 0, so the text shows 0.
		if (health <=0f && healthcanvasCount == 0) {

			youLossCanvas.enabled = true;
			joystick.SetActive (false);
			punch.enabled = false;
			//	mainplayer DEAD
			Time.timeScale = 0f;
			Time.timeScale = 1f;
			// Disabling takes effect at once, while the Destroy calls below only remove these
			// components at the end of the frame.
			gameObject.GetComponent<Collider> ().enabled = false;
			gameObject.GetComponent<CharacterController> ().enabled = false;
			health = 0f;
			healthcanvasCount = 1;
			// The Animation lives on the child object, not on this one. The death clip is blended
			// in and the pistol and AK-47 clips are stopped.
			GameObject anim = GameObject.Find ("mainPlayer/GameObject");
			anim.GetComponent<Animation> ().CrossFade ("sam_death");
			anim.GetComponent<Animation> ().Stop ("sam_pistol");
			anim.GetComponent<Animation> ().Stop ("sam_ak47");
			Destroy (GetComponent<CharacterController> ());
			Destroy (GetComponent<Collider> ());
			StartCoroutine ("DelayInYouLossCanvas");

			// Clears the static flag on the ad script, then shows the interstitial and hides the
			// banner through the object named Ads.
			GoogleMobileAdsDemoScript.adscheck = false;
			GameObject adsscr = GameObject.Find ("Ads");
			GoogleMobileAdsDemoScript ad = adsscr.GetComponent<GoogleMobileAdsDemoScript> ();
			ad.ShowIntersialGoogle ();
			ad.HideBannerAds ();
		}

	}

	/// <summary>
	/// Plays the button sound through the BGSound component on the object named ForSound. Both
	/// health button handlers call it first.
	/// </summary>
	public void FindSoundObj(){
		GameObject sound = GameObject.Find ("ForSound");
		BGSound bd = sound.GetComponent<BGSound> ();
		bd.BTEffect ();
	}

	IEnumerator DelayInYouLossCanvas(){
		yield return new WaitForSeconds (3f);
	}
	/// <summary>
	/// Button handler that plays the click sound and sets its own flag.
	/// </summary>
	public void Health_NO_BT(){
		FindSoundObj ();
		NOBT = true;
	}
	public void Health_YES_BT(){
		FindSoundObj ();
		YESBT = true;
	}

	public void OnTriggerEnter (Collider col)
	{
		// Each bullet costs 5 health, so 20 hits take a full 100 down to 0, and Update then starts
		// the death sequence. The bullet is destroyed so it can't hit again.
		if (col.gameObject.tag == "policebullet") {
			GameObject anim = GameObject.Find ("mainPlayer/GameObject");
			anim.GetComponent<Animation> ().CrossFade ("sam_reaction");
			TakeDamage (5f);
			Instantiate (Resources.Load ("blood_aa"), transform.position, transform.rotation);
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bd = sound.GetComponent<BGSound> ();
			bd.ManHitPlay ();
            Destroy(col.gameObject);
		
		}else if(col.gameObject.tag == "lvl4_finish"){
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bd = sound.GetComponent<BGSound> ();
			bd.FinishPOINTLvl_soundPlay ();
            Destroy(col.gameObject);

			GameObject refer = GameObject.Find("MapCamera");
			gamehandle gameH = refer.GetComponent<gamehandle> ();
			gameH.levelUpValueSet11 ();
			gameH.excellantIMG.enabled = true;
			gameH.star1.enabled = true;
			gameH.star2.enabled = true;
			gameH.star3.enabled = true;
			gameH.timerIMG.enabled = false;
			gameH.timesTXT.enabled = false;

		}else if(col.gameObject.tag == "girl_citizen"){	
			
			col.GetComponent<Animation>().CrossFade ("woman2_idle");
			if (col.gameObject.transform.name == "citizen30 (1)" || col.gameObject.transform.name == "citizen30 (2)" || col.gameObject.transform.name == "citizen30 (3)" || col.gameObject.transform.name == "citizen30 (4)" || col.gameObject.transform.name == "citizen30 (5)"
				|| col.gameObject.transform.name == "citizen30 (6)" || col.gameObject.transform.name == "citizen30 (7)" || col.gameObject.transform.name == "citizen30 (8)" || col.gameObject.transform.name == "citizen30 (9)" || col.gameObject.transform.name == "citizen30 (10)"
				|| col.gameObject.transform.name == "citizen30 (11)")
			{
				Debug.Log ("wander");
				WanderMale wander = col.GetComponent<WanderMale> ();
				wander.enabled = false;
			} else {
				Debug.Log ("chacrcter");
				CharacterWalking character = col.GetComponent<CharacterWalking> ();
				character.enabled = false;
			}

		}else if(col.gameObject.tag == "male_citizen"){

			col.GetComponent<Animation>().CrossFade ("male1_idle");


			if (col.gameObject.transform.name == "citizen27 (1)" || col.gameObject.transform.name == "citizen29 (1)" || col.gameObject.transform.name == "citizen29 (2)" || col.gameObject.transform.name == "citizen29 (3)" || col.gameObject.transform.name == "citizen29 (4)"
			    || col.gameObject.transform.name == "citizen29 (5)" || col.gameObject.transform.name == "citizen29 (6)" || col.gameObject.transform.name == "citizen29 (7)" || col.gameObject.transform.name == "citizen29 (8)") {
				WanderMale wander = col.gameObject.GetComponent<WanderMale>();
				wander.enabled = false;
			} else {
				CharacterWalking character = col.gameObject.GetComponent<CharacterWalking>();
				character.enabled = false;
			}
	
		}

	}

	/// <summary>
	/// Undoes OnTriggerEnter for citizens by cross-fading back to a walk clip and re-enabling the
	/// same mover. It uses the same name lists, so those must stay in step with the lists in
	/// OnTriggerEnter.
	/// </summary>
	public void OnTriggerExit (Collider col)
	{
		if(col.gameObject.tag == "girl_citizen"){
			
			col.GetComponent<Animation>().CrossFade ("woman2_walk");
			if (col.gameObject.transform.name == "citizen30 (1)" || col.gameObject.transform.name == "citizen30 (2)" || col.gameObject.transform.name == "citizen30 (3)" || col.gameObject.transform.name == "citizen30 (4)" || col.gameObject.transform.name == "citizen30 (5)"
			    || col.gameObject.transform.name == "citizen30 (6)" || col.gameObject.transform.name == "citizen30 (7)" || col.gameObject.transform.name == "citizen30 (8)" || col.gameObject.transform.name == "citizen30 (9)" || col.gameObject.transform.name == "citizen30 (10)"
			    || col.gameObject.transform.name == "citizen30 (11)")
			{
				Debug.Log ("wander");
				WanderMale wander = col.GetComponent<WanderMale> ();
				wander.enabled = true;
			} else {
				Debug.Log ("chacrcter");
				CharacterWalking character = col.GetComponent<CharacterWalking> ();
				character.enabled = true;
			}
			
		}else if(col.gameObject.tag == "male_citizen"){
			if(col){
				col.GetComponent<Animation>().CrossFade ("male2_walk");
			}

			if (col.gameObject.transform.name == "citizen27 (1)" || col.gameObject.transform.name == "citizen29 (1)" || col.gameObject.transform.name == "citizen29 (2)" || col.gameObject.transform.name == "citizen29 (3)" || col.gameObject.transform.name == "citizen29 (4)"
			    || col.gameObject.transform.name == "citizen29 (5)" || col.gameObject.transform.name == "citizen29 (6)" || col.gameObject.transform.name == "citizen29 (7)" || col.gameObject.transform.name == "citizen29 (8)") {
				WanderMale wander = col.gameObject.GetComponent<WanderMale>();
				wander.enabled = true;
			} else {
				CharacterWalking character = col.gameObject.GetComponent<CharacterWalking>();
				character.enabled = true;
			}

		}
	}

	public void OnCollisionEnter (Collision col)
	{

	}

	// take damage
	public void TakeDamage (float amount)
	{
		health -= amount;
		healthbar.fillAmount = health / 100;
		life.text = "" + health+" %";

		GameObject anim = GameObject.Find ("mainPlayer/GameObject");
		// Play switches to the reaction clip at once, without the blend that CrossFade elsewhere
		// uses.
		anim.GetComponent<Animation> ().Play ("sam_reaction");



		if (health < 0) {
			health = 0;
			life.text = "" + health+" %";

		} else if (health > 100) {
			health = 100;
		}


	}
}
