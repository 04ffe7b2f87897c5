/*
 * Runs the AK-47 firing loop as a coroutine. Each pass plays the gun sound, cross-fades the player
 * to the firing animation, spawns a bullet and pushes it forward, waits 0.1 seconds, then spawns a
 * muzzle flash with a random material and a smoke effect at ak47_point. When dis_fire is 1, it
 * walks a fixed priority list of characters. For the first one that IsVisibleFrom reports as
 * visible from playercamera, it disables that character's target component, points the bullet at
 * it and turns maincamera1 toward it at this object's height. For any other dis_fire value it
 * sends maincamera1 back to its idle animation, and the loop only ends when the coroutine is
 * stopped from outside.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class FireBullet : MonoBehaviour
{
	/// <summary>
	/// Meant to be started as a coroutine. Its single yield per pass gives one shot about every 0.1
	/// seconds of scaled game time, rounded up to whole frames, because the wait is only checked
	/// once per frame.
	/// </summary>
	IEnumerator Ak47Fire()
	{
		// Marks the AK-47 loop as running for other FireBullet code that reads ak47_run_firing.
		// Nothing in this method sets it back, so it stays 1 after the coroutine stops unless
		// other code clears it.
		ak47_run_firing = 1;

		// There is no break or yield break. Each pass pauses only at the wait below, and the next
		// pass begins right after the target handling. StopCoroutine, or disabling or destroying
		// this component, is what ends it.
		while(true)
		{
			// The sound object is looked up by name on every shot, so an active GameObject named
			// ForSound with a BGSound component must exist. If Find returns null, the GetComponent
			// call on the next line throws and the coroutine ends there.
			GameObject sound = GameObject.Find ("ForSound");
			BGSound bs  = sound.GetComponent<BGSound> ();
			// The sound starts before the bullet is created and before the wait, so sound,
			// animation and bullet all begin in the same frame.
			bs.AK47Play ();

			// player must carry an Animation component with a clip named sam_ak47. CrossFade is
			// called on every shot with its default fade length.
			player.GetComponent<Animation>().CrossFade("sam_ak47");

			//Instantiate and throw the bullet forward
			GameObject TempBullet_Handler = Instantiate(Bullet, ak47_point.transform.position, transform.rotation);
			// The bullet spawns at ak47_point but takes this object's rotation, so its forward
			// axis follows this object, not the gun point. AddForce with the default
			// ForceMode.Force and magnitude 1 is applied once. For a 1 kg body over a 0.02 s fixed
			// step, that adds 1 × 0.02 / 1 = 0.02 units per second of speed.
			TempBullet_Handler.GetComponent<Rigidbody>().AddForce(TempBullet_Handler.transform.forward * 1.0f);

			// This is the only yield in the loop. The bullet leaves in the current frame, while
			// the flash, smoke and aiming below run on the frame the wait ends. The wait uses
			// scaled time, so a Time.timeScale of 0 holds the loop here.
			yield return new WaitForSeconds(0.1f);
			//wait for one or more frames

			//Instantiate a new MuzzleFlash each time
			GameObject newMuzzleFlash = Instantiate(Terrorist_Mozzel, ak47_point.transform.position, ak47_point.transform.rotation);
			
			//Select a random material for the muzzle flash
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			
			//Asign each id variation to the new particle material
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];



			// Smoke spawns at the same point and rotation as the flash. Above, Random.Range with
			// two int arguments excludes its upper bound, so with four materials the id is 0 to 3
			// and RoundToInt leaves it unchanged. materials needs at least one entry, because
			// Range(0, 0) returns 0 and indexing an empty array throws.
			GameObject newMuzzleFlash2 = Instantiate(somke_effect, ak47_point.transform.position, ak47_point.transform.rotation);

			// dis_fire is read fresh on each pass, so changing it mid-burst takes effect from the
			// next shot. The sound, bullet and effects above are created whichever way this test
			// goes.
			if(dis_fire==1)
			{
				// The else-if chain sets a priority, and only the first visible character is
				// handled. The order is c1, c5, c2, c3, c4, policmanR, m1 to m4, c6 to c30,
				// policmanR1 to policmanR3, m21, m31, m41, m51, m61, c1w, c5w, c2w, c3w, c4w and
				// c6w to c20w. When none is visible, all 63 visibility tests run on that shot.
				// Moving a branch changes which character wins when several are on screen.
				if(IsVisibleFrom(c1,playercamera) == true)
				{
					// Each branch sets enabled to false on the character's target component before
					// aiming. This method never sets it back to true, so once a character has been
					// aimed at, its component stays disabled unless other code re-enables it.
					buletarget_czn1.enabled=false;

					// LookAt turns only the bullet's transform. The force was already applied
					// before the wait, in the rotation the bullet had then, and rotating a
					// transform does not change a Rigidbody's velocity.
					TempBullet_Handler.transform.LookAt(buletarget_czn1.transform);

					// A UnityEngine.Object converts to false once it has been destroyed, so this
					// test reads whether the bullet object still exists after the wait.
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_czn1.transform.position;
						// Replacing the target's height with this object's height makes the
						// camera's pitch depend on this object's height, not the target's. For
						// example, with this object at y = 1 and the target at (10, 3, 5), the
						// camera looks at (10, 1, 5).
						targetPosition.y = transform.position.y;
						// The loop never turns maincamera1 back, so the camera keeps facing the
						// last aimed target until something else rotates it.
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
								

				}
				else if(IsVisibleFrom(c5,playercamera) == true)
				{
					// For c5 the code disables, and aims at, redtarget_czn5 rather than a
					// buletarget field. The c5w branch further down does the same with
					// redtarget_czn5w.
					redtarget_czn5.enabled=false;
					
					TempBullet_Handler.transform.LookAt(redtarget_czn5.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = redtarget_czn5.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(c2,playercamera) == true)
				{
					buletarget_czn2.enabled=false;


					TempBullet_Handler.transform.LookAt(buletarget_czn2.transform);
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_czn2.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(c3,playercamera) == true)
				{
					buletarget_czn3.enabled=false;
					
					
					TempBullet_Handler.transform.LookAt(buletarget_czn3.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_czn3.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(c4,playercamera) == true)
				{
					buletarget_czn4.enabled=false;

					TempBullet_Handler.transform.LookAt(buletarget_czn4.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_czn4.transform.position;
						targetPosition.y = transform.position.y;

						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(policmanR,playercamera) == true)
				{
					// For policmanR the disabled component is buletarget_policeman, while the
					// bullet and camera aim at redtarget_policeman, so this one character uses two
					// different fields. The same split appears in the policmanR1 to policmanR3
					// branches.
					buletarget_policeman.enabled=false;

					
					TempBullet_Handler.transform.LookAt(redtarget_policeman.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = redtarget_policeman.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(m1,playercamera) == true)
				{
					// Branches m1 to m4 disable, and aim at, the same buletarget_mafia field, as
					// the citizen branches do with their buletarget_czn fields.
					buletarget_mafia1.enabled=false;

					TempBullet_Handler.transform.LookAt(buletarget_mafia1.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_mafia1.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(m2,playercamera) == true)
				{
					buletarget_mafia2.enabled=false;

					TempBullet_Handler.transform.LookAt(buletarget_mafia2.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_mafia2.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(m3,playercamera) == true)
				{
					buletarget_mafia3.enabled=false;

					TempBullet_Handler.transform.LookAt(buletarget_mafia3.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_mafia3.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(m4,playercamera) == true )
				{
					buletarget_mafia4.enabled=false;

					TempBullet_Handler.transform.LookAt(buletarget_mafia4.transform);
					
					if (TempBullet_Handler)
					{
						Vector3 targetPosition = buletarget_mafia4.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
					}
				}
				else if(IsVisibleFrom(c6,playercamera) == true)
				{
				// From c6 onward, every branch repeats the same disable, bullet-aim and
				// camera-turn steps for its numbered fields. A new character needs its own else-if
				// placed where its priority should fall, with both its visibility object and its
				// target field assigned.
				buletarget_czn6.enabled=false;
			
				
				TempBullet_Handler.transform.LookAt(buletarget_czn6.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn6.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c7,playercamera) == true)
				{
				buletarget_czn7.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn7.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn7.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c8,playercamera) == true)
				{
				buletarget_czn8.enabled=false;

				
				TempBullet_Handler.transform.LookAt(buletarget_czn8.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn8.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c9,playercamera) == true)
				{
				buletarget_czn9.enabled=false;

				
				TempBullet_Handler.transform.LookAt(buletarget_czn9.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn9.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c10,playercamera) == true)
				{
				buletarget_czn10.enabled=false;

				
				TempBullet_Handler.transform.LookAt(buletarget_czn10.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn10.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				
				}
				}
				else if(IsVisibleFrom(c11,playercamera) == true)
				{
				buletarget_czn11.enabled=false;
				

				
				TempBullet_Handler.transform.LookAt(buletarget_czn11.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn11.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c12,playercamera) == true)
				{
				buletarget_czn12.enabled=false;
				

				
				TempBullet_Handler.transform.LookAt(buletarget_czn12.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn12.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c13,playercamera) == true)
				{
				buletarget_czn13.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn13.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn13.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c14,playercamera) == true)
				{
				buletarget_czn14.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn14.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn14.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c15,playercamera) == true)
				{
				buletarget_czn15.enabled=false;
				

				
				TempBullet_Handler.transform.LookAt(buletarget_czn15.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn15.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c16,playercamera) == true)
				{
				buletarget_czn16.enabled=false;
				

				
				TempBullet_Handler.transform.LookAt(buletarget_czn16.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn16.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c17,playercamera) == true)
				{
				buletarget_czn17.enabled=false;
				

				
				TempBullet_Handler.transform.LookAt(buletarget_czn17.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn17.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c18,playercamera) == true)
				{
					// This log runs on every shot that selects c18, so while c18 stays visible it
					// writes about ten console messages per second.
					Debug.Log("firing_lvl18");
				buletarget_czn18.enabled=false;
				

				TempBullet_Handler.transform.LookAt(buletarget_czn18.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn18.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c19,playercamera) == true)
				{
				buletarget_czn19.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn19.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn19.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c20,playercamera) == true)
				{
				buletarget_czn20.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn20.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn20.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c21,playercamera) == true)
				{
				buletarget_czn21.enabled=false;
				
				
				TempBullet_Handler.transform.LookAt(buletarget_czn21.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn21.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c22,playercamera) == true)
				{
				buletarget_czn22.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn22.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn22.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c23,playercamera) == true)
				{
				buletarget_czn23.enabled=false;
				
				
				TempBullet_Handler.transform.LookAt(buletarget_czn23.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn23.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c24,playercamera) == true)
				{
				buletarget_czn24.enabled=false;
				
				
				TempBullet_Handler.transform.LookAt(buletarget_czn24.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn24.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c25,playercamera) == true)
				{
				buletarget_czn25.enabled=false;
				
				
				TempBullet_Handler.transform.LookAt(buletarget_czn25.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn25.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c26,playercamera) == true)
				{
				buletarget_czn26.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn26.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn26.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c27,playercamera) == true)
				{
				buletarget_czn27.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn27.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn27.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c28,playercamera) == true)
				{
				buletarget_czn28.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn28.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn28.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c29,playercamera) == true)
				{
				buletarget_czn29.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn29.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn29.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c30,playercamera) == true)
				{
				buletarget_czn30.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn30.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn30.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(policmanR1,playercamera) == true)
				{
				// policmanR1 is checked only after all thirty c-numbered characters, so it is
				// aimed at only when none of them is visible.
				buletarget_policeman1.enabled=false;
				
				TempBullet_Handler.transform.LookAt(redtarget_policeman1.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = redtarget_policeman1.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(policmanR2,playercamera) == true)
				{
				// This log runs on every pass that selects policmanR2, before that character's
				// target component is disabled.
				Debug.Log("poli2shoot");
				buletarget_policeman2.enabled=false;
				
				TempBullet_Handler.transform.LookAt(redtarget_policeman2.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = redtarget_policeman2.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}	
				else if(IsVisibleFrom(policmanR3,playercamera) == true)
				{
				buletarget_policeman3.enabled=false;
				
				TempBullet_Handler.transform.LookAt(redtarget_policeman3.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = redtarget_policeman3.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(m21,playercamera) == true )
				{
				// The second mafia group (m21, m31, m41, m51, m61) uses matching buletarget_mafia
				// fields and is checked only after every police branch.
				buletarget_mafia21.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_mafia21.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_mafia21.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(m31,playercamera) == true)
				{
				buletarget_mafia31.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_mafia31.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_mafia31.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(m41,playercamera) == true)
				{
				buletarget_mafia41.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_mafia41.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_mafia41.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(m51,playercamera) == true)
				{
				buletarget_mafia51.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_mafia51.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_mafia51.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(m61,playercamera) == true)
				{
				buletarget_mafia61.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_mafia61.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_mafia61.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c1w,playercamera) == true)
				{
				// The w-suffixed characters come last, in the order c1w, c5w, c2w, c3w, c4w and
				// then c6w to c20w, which mirrors the order of the first citizen group.
				buletarget_czn1w.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn1w.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn1w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c5w,playercamera) == true)
				{
				// As with c5, the c5w branch uses its redtarget field both for disabling and for
				// aiming.
				redtarget_czn5w.enabled=false;
				
				TempBullet_Handler.transform.LookAt(redtarget_czn5w.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = redtarget_czn5w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c2w,playercamera)  == true)
				{
				buletarget_czn2w.enabled=false;
				

				TempBullet_Handler.transform.LookAt(buletarget_czn2w.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn2w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c3w,playercamera) == true)
				{
				buletarget_czn3w.enabled=false;
				
				
				TempBullet_Handler.transform.LookAt(buletarget_czn3w.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn3w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
				else if(IsVisibleFrom(c4w,playercamera) == true)
				{
				buletarget_czn4w.enabled=false;
				
				TempBullet_Handler.transform.LookAt(buletarget_czn4w.transform);
				
				if (TempBullet_Handler)
				{
					Vector3 targetPosition = buletarget_czn4w.transform.position;
					targetPosition.y = transform.position.y;

					maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
				}
				}
			else if(IsVisibleFrom(c6w,playercamera) == true)
			{
			// The indentation shifts from here, but these branches are still inside the dis_fire
			// test and continue the same else-if chain.
			buletarget_czn6w.enabled=false;
			
			TempBullet_Handler.transform.LookAt(buletarget_czn6w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn6w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
		
			}
			else if(IsVisibleFrom(c7w,playercamera) == true)
			{
			buletarget_czn7w.enabled=false;
			
			
			TempBullet_Handler.transform.LookAt(buletarget_czn7w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn7w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			
			}
			else if(IsVisibleFrom(c8w,playercamera) == true)
			{
			buletarget_czn8w.enabled=false;	

			TempBullet_Handler.transform.LookAt(buletarget_czn8w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn8w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			
			}
			else if(IsVisibleFrom(c9w,playercamera) == true)
			{
			buletarget_czn9w.enabled=false;
			
			TempBullet_Handler.transform.LookAt(buletarget_czn9w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn9w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			
			}
			else if(IsVisibleFrom(c10w,playercamera) == true)
			{
			buletarget_czn10w.enabled=false;
			

			TempBullet_Handler.transform.LookAt(buletarget_czn10w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn10w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.

			}
			}
			else if(IsVisibleFrom(c11w,playercamera) == true)
			{
			buletarget_czn11w.enabled=false;
			


			TempBullet_Handler.transform.LookAt(buletarget_czn11w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn11w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c12w,playercamera) == true)
			{
			buletarget_czn12w.enabled=false;
			

			TempBullet_Handler.transform.LookAt(buletarget_czn12w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn12w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c13w,playercamera) == true)
			{
			buletarget_czn13w.enabled=false;
			
			TempBullet_Handler.transform.LookAt(buletarget_czn13w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn13w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c14w,playercamera) == true)
			{
			buletarget_czn14w.enabled=false;
			
			TempBullet_Handler.transform.LookAt(buletarget_czn14w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn14w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c15w,playercamera) == true)
			{
			buletarget_czn15w.enabled=false;
			

			TempBullet_Handler.transform.LookAt(buletarget_czn15w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn15w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c16w,playercamera) == true)
			{
			buletarget_czn16w.enabled=false;
			

			TempBullet_Handler.transform.LookAt(buletarget_czn16w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn16w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c17w,playercamera) == true)
			{
			buletarget_czn17w.enabled=false;
			
			
			TempBullet_Handler.transform.LookAt(buletarget_czn17w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn17w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c18w,playercamera) == true)
			{
				// This log uses the same firing_lvl18 text as the c18 branch, so console output
				// alone cannot tell which of the two characters was targeted.
				Debug.Log("firing_lvl18");
			buletarget_czn18w.enabled=false;
			
			
			TempBullet_Handler.transform.LookAt(buletarget_czn18w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn18w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c19w,playercamera) == true)
			{
			buletarget_czn19w.enabled=false;
			
			
			TempBullet_Handler.transform.LookAt(buletarget_czn19w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn19w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
			else if(IsVisibleFrom(c20w,playercamera) == true)
			{
			// c20w is the last entry. When no listed character is visible, no branch runs: the
			// bullet keeps the heading it had at spawn and the camera keeps its current rotation.
			buletarget_czn20w.enabled=false;
			
			
			TempBullet_Handler.transform.LookAt(buletarget_czn20w.transform);
			
			if (TempBullet_Handler)
			{
				Vector3 targetPosition = buletarget_czn20w.transform.position;
				targetPosition.y = transform.position.y;
				maincamera1.transform.LookAt(targetPosition); // Rotate to face the target.
			}
			}
		
			
			}
			else
			{
			// Reached only when dis_fire is not 1. maincamera1 must have an Animation component
			// holding sam_idle. The sound, bullet and effects above still come out on every pass
			// in this state, so turning dis_fire off stops the aiming but not the firing.
			maincamera1.GetComponent<Animation>().CrossFade("sam_idle");
			maincamera1.GetComponent<Animation>().Stop("sam_pistolRUN");
			// Both Stop calls and the idle cross-fade repeat every 0.1 seconds for as long as
			// dis_fire stays off, not just once when it changes.
			maincamera1.GetComponent<Animation>().Stop("sam_pistol");
			}

		}
	}
}
