/*
 * Tracks a gang member's health and, when it drops below zero, runs the death sequence. That
 * sequence counts the kill, disables nearby police by tag and by fixed group paths, resets the
 * player's firing animation and spawns a money pickup. killtarget is static, so it counts across
 * all instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class policefight : MonoBehaviour
{
		public float mafiahealth;
		public GameObject policeCAr;
		private string mafia1;
		/// <summary>
		/// Shared by every instance and never reset in this class.
		/// </summary>
		public static int killtarget = 0;
		private string mafiaName;

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
		

		}

		/// <summary>
		/// Negative amounts heal; health above 100 is clamped back to 100.
		/// </summary>
		public void mafiaTakeDamage (float amount)
		{
	
				mafiahealth -= amount;
		
				// Exactly 0 does not trigger death. Example: health 0 and 10 damage gives −10,
				// which clamps to 0 and runs the sequence again, so a repeat hit counts another
				// kill.
				if (mafiahealth < 0) {
						mafiahealth = 0;
						killtarget += 1;
						Debug.Log (killtarget);
			Destroy (GetComponent<CharacterController> ());
						GetComponent<Animation> ().CrossFade ("police_death");
						GameObject policeman = GameObject.FindWithTag ("policeman");
						GameObject policeTrigger = GameObject.FindWithTag ("policeman/firing_trigger");
						// The trigger is looked up by tag, not by path; if it is absent, the
						// collider step is skipped.
						if(policeTrigger)
							policeTrigger.gameObject.GetComponent<SphereCollider> ().enabled = false;
						if(policeman)
						{
			Debug.Log("police1");
			Destroy (policeman.GetComponent<CharacterController> ());
			Destroy (GetComponent<CharacterController> ());
			Destroy (policeTrigger.gameObject.GetComponent<SphereCollider> ());
			policeman.GetComponent<Animation> ().CrossFade ("police_death");
			policeman.GetComponent<Animation> ().Stop ("police_firing");
			policeTrigger.gameObject.GetComponent<SphereCollider> ().enabled = false;
			
						Destroy (policeman.gameObject, 3);
						Destroy (policeCAr.gameObject, 5);
			
						GameObject for_sound = GameObject.Find ("ForSound");
			
						BGSound bgsound = for_sound.GetComponent<BGSound> ();
			
						bgsound.policesirenStop ();
						}
						// The three group members are found by fixed hierarchy paths under
						// police_man_group_lv8; any missing member or trigger is skipped.
						GameObject policeman2 = GameObject.FindWithTag ("policeman2");
						if(policeman2)
						{
							Debug.Log("police2");
							GameObject groupMan1 = GameObject.Find ("police_man_group_lv8/police_man (1)");
							if(groupMan1)
							{
								Destroy (groupMan1.GetComponent<CharacterController> ());
								GameObject groupTrigger1 = GameObject.Find ("police_man_group_lv8/police_man (1)/firing_trigger");
								if(groupTrigger1)
								{
									Destroy (groupTrigger1.gameObject.GetComponent<SphereCollider> ());
								}
							}
							
							GameObject groupMan2 = GameObject.Find ("police_man_group_lv8/police_man (2)");
							if(groupMan2)
							{
								Destroy (groupMan2.GetComponent<CharacterController> ());
								GameObject groupTrigger2 = GameObject.Find ("police_man_group_lv8/police_man (2)/firing_trigger");
								if(groupTrigger2)
								{
									Destroy (groupTrigger2.gameObject.GetComponent<SphereCollider> ());
								}
							}
							GameObject groupMan3 = GameObject.Find ("police_man_group_lv8/police_man (3)");
							if(groupMan3)
							{
								Destroy (groupMan3.GetComponent<CharacterController> ());
								GameObject groupTrigger3 = GameObject.Find ("police_man_group_lv8/police_man (3)/firing_trigger");
								if(groupTrigger3)
								{
									Destroy (groupTrigger3.gameObject.GetComponent<SphereCollider> ());
								}
							}
						}
						GameObject mainPlayer = GameObject.Find ("mainPlayer/GameObject");
						Animation mainup = mainPlayer.GetComponent<Animation> ();
						mainup.GetComponent<Animation>().CrossFade ("sam_idle");
						// Resets the static firing flag on FireBullet after returning the player
						// to the idle animation.
						FireBullet.pistol_run_firing = 0;
						GameObject spawnPoint = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
						FireBullet fireScript = spawnPoint.GetComponent<FireBullet> ();

						// Removed after 5 seconds; the money prefab is loaded from a Resources
						// folder at this object's position and rotation.
						Destroy (gameObject.gameObject, 5);
						Object.Instantiate (Resources.Load ("money"), transform.position, transform.rotation);
			
				} else if (mafiahealth > 100) {
						mafiahealth = 100;
				}
		
		
		}




	private IEnumerator policecar_wait ()
	{
		yield return new WaitForSeconds(3);

	}



}
