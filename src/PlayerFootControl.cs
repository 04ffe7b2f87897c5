/*
 * Applies the player's melee hits to whatever its trigger touches, sorted by tag. A mafia target,
 * girl citizen or male citizen takes 30 damage through its own fight component and gets a reaction
 * or death clip, a blood effect and hit sounds. A mafia or girl hit also turns off some FireBullet
 * target images. Citizens have their mover disabled, chosen by exact object name. Mafia canvases
 * start hidden, and eight seconds after each mafia hit every mafia canvas is hidden again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class PlayerFootControl : MonoBehaviour
{
	string MyName;
	string girlname;
	string policename;
	string zombie ;

	string malecanvas;
	string policecanvas;
	string girlcanvas;
	string zombiecanvas;

	GameObject tempgirl;
	GameObject tempmale;

	public Transform mainplayerlooket;
	/// <summary>
	/// Each is set to 1 when that kind of target is hit; this class never resets them.
	/// </summary>
	public int girl_lookAT;
	public int male_lookAT;
	public int mafia_lookAT;

	void Start ()
	{
		

		// Hides the Canvas on every object tagged mafia_fight when play starts. Objects without a
		// Canvas are skipped.
		foreach (GameObject found in GameObject.FindGameObjectsWithTag("mafia_fight")) {
			if (found) {
				Canvas canvas = found.GetComponent<Canvas> ();
				if (canvas) {
					canvas.enabled = false;
				}
			} 
		}


	}

	void Update ()
	{
		
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "mafia_fight") {

			mafia_bag_gang_fight gang = col.gameObject.GetComponent<mafia_bag_gang_fight>();
			// The coroutine runs on this component, so it still fires if the hit target is
			// destroyed in the meantime.
			StartCoroutine(DisableCanas(col.gameObject));

			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			col.GetComponent<Animation> ().CrossFade ("sam_reaction");
			gang.policeTakeDamage (30f);
			GameObject sound1 = GameObject.Find ("ForSound");
			BGSound bd1 = sound1.GetComponent<BGSound> ();
			bd1.ManHitPlay ();
			bd1.kickplay ();
			// The FireBullet on the SpawnPoint child holds the target images. A mafia hit turns
			// off all four mafia ones.
			GameObject fireObj = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet refer = fireObj.GetComponent<FireBullet> ();
			refer.buletarget_mafia1.enabled = false;
			refer.buletarget_mafia2.enabled = false;
			refer.buletarget_mafia3.enabled = false;
			refer.buletarget_mafia4.enabled = false;

			mafia_lookAT = 1;	
			
		}else if(col.gameObject.tag == "girl_citizen"){
		
			// Starts the girl's maleDeath coroutine by name before any damage is applied.
			GirlFightControl girl = col.gameObject.GetComponent<GirlFightControl>();
			girl.StartCoroutine ("maleDeath");
			col.GetComponent<Animation> ().CrossFade ("woman_reation");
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
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bd = sound.GetComponent<BGSound> ();
			bd.GirlHitPlay ();
			bd.kickplay ();
			girl.MaleTakeDamage (30f);
			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			
			GameObject fireObj = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet refer = fireObj.GetComponent<FireBullet> ();
			// A girl hit turns off only the czn4 and czn5 target images. Male hits leave
			// FireBullet untouched.
			refer.buletarget_czn5.enabled = false;
			refer.buletarget_czn4.enabled = false;

			girl_lookAT = 1;
			
		}else if(col.gameObject.tag == "male_citizen"){
		
			// A male citizen plays the death clip outright rather than a reaction, then takes 30
			// damage further down.
			MaleFightControl male = col.gameObject.GetComponent<MaleFightControl>();
			male.StartCoroutine ("maleDeath");
			col.GetComponent<Animation>().Play ("male2_3_death");
			if (col.gameObject.transform.name == "citizen27 (1)" || col.gameObject.transform.name == "citizen29 (1)" || col.gameObject.transform.name == "citizen29 (2)" || col.gameObject.transform.name == "citizen29 (3)" || col.gameObject.transform.name == "citizen29 (4)"
			    || col.gameObject.transform.name == "citizen29 (5)" || col.gameObject.transform.name == "citizen29 (6)" || col.gameObject.transform.name == "citizen29 (7)" || col.gameObject.transform.name == "citizen29 (8)") {
				WanderMale wander = col.gameObject.GetComponent<WanderMale>();
				wander.enabled = false;
			} else {
				CharacterWalking character = col.gameObject.GetComponent<CharacterWalking>();
				character.enabled = false;
			}
			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bd = sound.GetComponent<BGSound> ();
			bd.ManHitPlay ();
			bd.kickplay ();
			male.MaleTakeDamage (30f);
			male_lookAT = 1;

		}

	}

	/// <summary>
	/// Waits 8 seconds, then hides the Canvas of every mafia_fight object, not only the one passed
	/// in.
	/// </summary>
	IEnumerator DisableCanas(GameObject tempG){
		yield return new WaitForSeconds (8.0f); 

		foreach (GameObject found in GameObject.FindGameObjectsWithTag("mafia_fight")) {
			if (found) {
				Canvas canvas = found.GetComponent<Canvas> ();
				if (canvas) {
					canvas.enabled = false;
				}
			} 
		}



	}
			

}
