/*
 * Handles punches from the player's hand trigger by reacting to whatever it touches, chosen by the
 * collider's tag: mafia fighters, male citizens or female citizens. Each branch plays a reaction
 * animation, deals 30 damage through the target's fight script, spawns a blood effect and plays
 * hit sounds. Each branch also turns off a group of FireBullet target markers and sets a public
 * look-at flag to 1. Start hides the Canvas on every mafia_fight object, and a mafia hit re-hides
 * them all after 8 seconds through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class PlayerHandsControl : MonoBehaviour {
	private string MyName;
	private string girlname, policename, zombie;
	private string malecanvas,policecanvas,girlcanvas,zombiecanvas;

	private GameObject tempgirl, tempmale;

	public Transform mainplayerlooket;
	/// <summary>
	/// Each flag is set to 1 by the matching branch of OnTriggerEnter, and nothing in this class
	/// sets it back.
	/// </summary>
	public int girl_lookAT,male_lookAT,mafia_lookAT;


	/// <summary>
	/// Objects without a Canvas are skipped, so only the canvased mafia objects are affected.
	/// </summary>
	void Start(){
		
		foreach(GameObject mafia in GameObject.FindGameObjectsWithTag("mafia_fight"))
		{
			if (mafia) {
				
				Canvas canvas = mafia.GetComponent<Canvas> ();
				if (canvas)
					canvas.enabled = false;}
		}
	}

	// Update is called once per frame
	void Update () {

		

	}
	/// <summary>
	/// The tag picks at most one branch; colliders with any other tag cause no effect.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "mafia_fight") {
			Debug.Log ("punch");
			mafia_bag_gang_fight gang = col.gameObject.GetComponent<mafia_bag_gang_fight> ();
			// The coroutine's 8 second wait runs alongside the rest of this branch, so the hit
			// itself is not delayed.
			StartCoroutine (DisableCanas (col.gameObject));
			col.GetComponent<Animation> ().CrossFade ("sam_reaction");
			gang.policeTakeDamage(30f);
			Instantiate(Resources.Load("blood_Dust"),transform.position , transform.rotation) ;
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bs = sound.GetComponent<BGSound> ();
			bs.ManHitPlay ();
			bs.PunchPlay ();
			// The FireBullet host is looked up by hierarchy path on every hit, so renaming or
			// moving it breaks all three branches.
			GameObject fireObj = GameObject.Find("mainPlayer/GameObject/SpawnPoint");
			FireBullet fireScript = fireObj.GetComponent<FireBullet>();
			fireScript.buletarget_mafia1.enabled = false;
			fireScript.buletarget_mafia2.enabled = false;
			fireScript.buletarget_mafia3.enabled = false;
			fireScript.buletarget_mafia4.enabled = false;
			mafia_lookAT = 1;

		} 
		else if (col.gameObject.tag == "male_citizen") {
			MaleFightControl male = col.gameObject.GetComponent<MaleFightControl> ();
			// The coroutine is started by name, so the string must match a coroutine method on
			// MaleFightControl.
			male.StartCoroutine ("maleDeath");
			col.gameObject.GetComponent<Animation> ().CrossFade ("male2_3_death");
			// These named citizens move with WanderMale and the rest with CharacterWalking;
			// whichever one drives the character is disabled so it stops walking when hit.
			if (col.gameObject.transform.name == "citizen27 (1)" || col.gameObject.transform.name == "citizen29 (1)" || col.gameObject.transform.name == "citizen29 (2)" || col.gameObject.transform.name == "citizen29 (3)" || col.gameObject.transform.name == "citizen29 (4)" || col.gameObject.transform.name == "citizen29 (5)" || col.gameObject.transform.name == "citizen29 (6)" || col.gameObject.transform.name == "citizen29 (7)" || col.gameObject.transform.name == "citizen29 (8)")
			{

				WanderMale wander = col.gameObject.GetComponent<WanderMale> ();
				wander.enabled = false;
			} else {
				CharacterWalking character = col.gameObject.GetComponent<CharacterWalking>();
				character.enabled = false;
			}
			// MaleTakeDamage below cross-fades on to the hit reaction, or to the death clip when the
			// punch kills, so this idle does not stay.
			col.GetComponent<Animation> ().CrossFade ("male1_idle");
			Instantiate(Resources.Load("blood_Dust"),transform.position , transform.rotation) ;
			male.MaleTakeDamage(30f);
			GameObject fireObj = GameObject.Find("mainPlayer/GameObject/SpawnPoint");
			FireBullet fireScript = fireObj.GetComponent<FireBullet>();
			// The male branch turns off markers czn1 to czn3; the girl branch handles czn4 and
			// czn5.
			fireScript.buletarget_czn1.enabled = false;
			fireScript.buletarget_czn2.enabled = false;
			fireScript.buletarget_czn3.enabled = false;
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bs = sound.GetComponent<BGSound> ();
			bs.ManHitPlay ();
			bs.PunchPlay ();
			male_lookAT = 1;
		}

		else if (col.gameObject.tag == "girl_citizen") {
			GirlFightControl girl = col.gameObject.GetComponent<GirlFightControl> ();
			// The girl script is driven through the same coroutine name and damage method as the
			// male one.
			girl.StartCoroutine ("maleDeath");
			Instantiate(Resources.Load("blood_Dust"),transform.position , transform.rotation) ;
			col.GetComponent<Animation> ().CrossFade ("woman_reation");
			// These names mark the female citizens moved by WanderMale; all others are assumed to
			// use CharacterWalking.
			if (col.gameObject.transform.name == "citizen30 (1)" || col.gameObject.transform.name == "citizen30 (2)" || col.gameObject.transform.name == "citizen30 (3)" || col.gameObject.transform.name == "citizen30 (4)" || col.gameObject.transform.name == "citizen30 (5)" || col.gameObject.transform.name == "citizen30 (6)" || col.gameObject.transform.name == "citizen30 (7)" || col.gameObject.transform.name == "citizen30 (8)" || col.gameObject.transform.name == "citizen30 (9)" || col.gameObject.transform.name == "citizen30 (10)" || col.gameObject.transform.name == "citizen30 (11)")
			{
				Debug.Log ("wander");
				WanderMale wander = col.gameObject.GetComponent<WanderMale> ();
				wander.enabled = false;
			} else {
				Debug.Log ("chacrcter");
				CharacterWalking character = col.gameObject.GetComponent<CharacterWalking>();
				character.enabled = false;
			}
			girl.MaleTakeDamage(30f);
			GameObject fireObj = GameObject.Find("mainPlayer/GameObject/SpawnPoint");
			FireBullet fireScript = fireObj.GetComponent<FireBullet>();
			fireScript.buletarget_czn5.enabled = false;
			fireScript.buletarget_czn4.enabled = false;
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bs = sound.GetComponent<BGSound> ();
			bs.GirlHitPlay ();
			bs.PunchPlay ();
			Debug.Log ("girl_look collider");
			girl_lookAT = 1;

		}




	}
	/// <summary>
	/// After the wait, a fresh search hides the canvases on every mafia_fight object still in the
	/// scene, not only the one punched. Objects destroyed during the wait are not returned by the
	/// search.
	/// </summary>
	IEnumerator DisableCanas(GameObject tempG)
	{
		yield return new WaitForSeconds (8f);
			
			foreach(GameObject mafia in GameObject.FindGameObjectsWithTag("mafia_fight"))
			{
				if (mafia) {

					Canvas canvas = mafia.GetComponent<Canvas> ();
					if (canvas)
						canvas.enabled = false;
				}
			}
	}
}
