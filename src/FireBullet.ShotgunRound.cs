/*
 * Fires one delayed shotgun round as a coroutine. After a fixed wait it spawns a bullet, a muzzle
 * flash with a randomly chosen material and a smoke effect at shotgun_point. When dis_fire equals
 * 1, it walks a fixed priority list of candidates and tests each with IsVisibleFrom against
 * playercamera. For the first candidate that passes, it disables a matching target object, turns
 * the bullet toward that target and turns maincamera1 toward it at this object's height. For any
 * other dis_fire value it only stops two animation clips on maincamera1, and the bullet, flash and
 * smoke are spawned in every case.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class FireBullet : MonoBehaviour
{
	/// <summary>
	/// Runs over several frames when started as a coroutine, and nothing happens until the wait
	/// ends. dis_fire and each candidate's visibility are therefore read 1.3 seconds after the
	/// start, not when the round was requested. Each run spawns exactly one bullet, one flash and
	/// one smoke object, before any branch is chosen.
	/// </summary>
	IEnumerator shotgundelay()
	{

		// WaitForSeconds counts scaled time. At Time.timeScale 2 the delay lasts 0.65 real
		// seconds, and at timeScale 0 the round waits until time resumes.
		yield return new WaitForSeconds(1.3f);
		// The bullet takes its position from shotgun_point but its rotation from this object's
		// transform. Its forward axis is this object's forward until a branch below re-aims it.
		GameObject tt = Instantiate(Bullet, shotgun_point.transform.position, transform.rotation);
		// The force vector is built once here in world space from the spawn-time forward, with
		// magnitude 0.5, and uses the default force mode. Rotating the bullet later with LookAt
		// turns its transform but does not change the direction of this push.
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 0.5f);
		// Unlike the bullet, the flash copies shotgun_point's own rotation, so it matches the
		// barrel's orientation rather than this object's.
		GameObject newMuzzleFlash = Instantiate(Terrorist_Mozzel, shotgun_point.transform.position, shotgun_point.transform.rotation);
		// With int arguments Random.Range excludes the upper bound, so for materials.Length 4 the
		// result is 0, 1, 2 or 3, and RoundToInt leaves that whole number unchanged. materials
		// needs at least one entry, since Range(0, 0) returns 0 and index 0 is then out of range.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		// The flash prefab needs a Renderer on its root object; otherwise GetComponent returns
		// null and setting material throws.
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		// The smoke instance is spawned and not referenced again in this method.
		GameObject newMuzzleFlash1 = Instantiate(somke_effect, shotgun_point.transform.position, shotgun_point.transform.rotation);
		// Only the exact value 1 turns on aiming. Zero and every other value skip the whole chain
		// and go to the animation stops at the end.
		if (dis_fire == 1)
		{
			// The else-if chain is a priority order: the first candidate that passes IsVisibleFrom
			// decides the target, and all later candidates are skipped even if they would pass
			// too. If c1 and c2 both pass, only this branch runs. Reordering branches changes
			// which target wins, and if none pass, the bullet keeps its spawn rotation and the
			// camera is not turned.
			if (IsVisibleFrom(c1, playercamera))
			{
				// The candidate tested above and the object aimed at are separate fields.
				// Disabling buletarget_czn1 leaves its transform usable, so the LookAt calls below
				// still work with it switched off.
				buletarget_czn1.enabled = false;
				// Rotates the bullet so its forward axis points at the target's pivot.
				tt.transform.LookAt(buletarget_czn1.transform);
				// Unity's bool conversion is false for a destroyed object, so the camera turn is
				// skipped if the bullet no longer exists by this point.
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn1.transform.position;
					// Overwriting y makes the camera look at the target's horizontal position at
					// this object's height. A target at (10, 3, 5) with this object at y 1 gives a
					// look point of (10, 1, 5), so the camera swings toward the target without
					// rising to its height.
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c5, playercamera))
			{
				// In this branch the same field, redtarget_czn5, is both disabled and aimed at,
				// while the surrounding branches use a buletarget field for both.
				redtarget_czn5.enabled = false;
				tt.transform.LookAt(redtarget_czn5.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_czn5.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c2, playercamera))
			{
				// Every following branch repeats the same four steps with its own fields: disable
				// the target object, turn the bullet at it, check the bullet still exists, then
				// turn the camera at the flattened point.
				buletarget_czn2.enabled = false;
				tt.transform.LookAt(buletarget_czn2.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn2.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c3, playercamera))
			{
				buletarget_czn3.enabled = false;
				tt.transform.LookAt(buletarget_czn3.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn3.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c4, playercamera))
			{
				buletarget_czn4.enabled = false;
				tt.transform.LookAt(buletarget_czn4.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn4.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(policmanR, playercamera))
			{
				// Here the disabled object is buletarget_policeman while the bullet and camera aim
				// at redtarget_policeman, a different field. The later policmanR1, policmanR2 and
				// policmanR3 branches split their fields the same way.
				buletarget_policeman.enabled = false;
				tt.transform.LookAt(redtarget_policeman.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_policeman.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m1, playercamera))
			{
				// m1 through m4 come after policmanR and before c6, so a visible m1 outranks every
				// numbered c candidate above 5.
				buletarget_mafia1.enabled = false;
				tt.transform.LookAt(buletarget_mafia1.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia1.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m2, playercamera))
			{
				buletarget_mafia2.enabled = false;
				// The disabled field and the aim point are the same object here, as in the other
				// mafia branches.
				tt.transform.LookAt(buletarget_mafia2.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia2.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m3, playercamera))
			{
				buletarget_mafia3.enabled = false;
				tt.transform.LookAt(buletarget_mafia3.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia3.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m4, playercamera))
			{
				buletarget_mafia4.enabled = false;
				tt.transform.LookAt(buletarget_mafia4.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia4.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c6, playercamera))
			{
				// The c-series resumes at c6 and runs in numeric order to c30. A visible c6 is
				// chosen only when c1, c5, c2, c3, c4, policmanR and m1 to m4 have all failed.
				buletarget_czn6.enabled = false;
				tt.transform.LookAt(buletarget_czn6.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn6.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c7, playercamera))
			{
				buletarget_czn7.enabled = false;
				tt.transform.LookAt(buletarget_czn7.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn7.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c8, playercamera))
			{
				buletarget_czn8.enabled = false;
				tt.transform.LookAt(buletarget_czn8.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn8.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c9, playercamera))
			{
				buletarget_czn9.enabled = false;
				tt.transform.LookAt(buletarget_czn9.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn9.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c10, playercamera))
			{
				// Two-digit candidates follow the same pattern; only their position in the chain
				// sets their priority.
				buletarget_czn10.enabled = false;
				tt.transform.LookAt(buletarget_czn10.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn10.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c11, playercamera))
			{
				buletarget_czn11.enabled = false;
				tt.transform.LookAt(buletarget_czn11.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn11.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c12, playercamera))
			{
				buletarget_czn12.enabled = false;
				tt.transform.LookAt(buletarget_czn12.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn12.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c13, playercamera))
			{
				buletarget_czn13.enabled = false;
				tt.transform.LookAt(buletarget_czn13.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn13.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c14, playercamera))
			{
				buletarget_czn14.enabled = false;
				tt.transform.LookAt(buletarget_czn14.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn14.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c15, playercamera))
			{
				buletarget_czn15.enabled = false;
				tt.transform.LookAt(buletarget_czn15.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn15.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c16, playercamera))
			{
				buletarget_czn16.enabled = false;
				tt.transform.LookAt(buletarget_czn16.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn16.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c17, playercamera))
			{
				buletarget_czn17.enabled = false;
				tt.transform.LookAt(buletarget_czn17.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn17.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c18, playercamera))
			{
				// Writes a fixed tag to the console whenever this branch is chosen, with no effect
				// on aiming.
				Debug.Log("firing_lvl18");
				buletarget_czn18.enabled = false;
				tt.transform.LookAt(buletarget_czn18.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn18.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c19, playercamera))
			{
				buletarget_czn19.enabled = false;
				tt.transform.LookAt(buletarget_czn19.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn19.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c20, playercamera))
			{
				buletarget_czn20.enabled = false;
				tt.transform.LookAt(buletarget_czn20.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn20.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c21, playercamera))
			{
				// c21 to c30 sit below every lower-numbered c candidate, so they are aimed at only
				// when none of those pass.
				buletarget_czn21.enabled = false;
				tt.transform.LookAt(buletarget_czn21.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn21.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c22, playercamera))
			{
				buletarget_czn22.enabled = false;
				tt.transform.LookAt(buletarget_czn22.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn22.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c23, playercamera))
			{
				buletarget_czn23.enabled = false;
				tt.transform.LookAt(buletarget_czn23.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn23.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c24, playercamera))
			{
				buletarget_czn24.enabled = false;
				tt.transform.LookAt(buletarget_czn24.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn24.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c25, playercamera))
			{
				buletarget_czn25.enabled = false;
				tt.transform.LookAt(buletarget_czn25.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn25.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c26, playercamera))
			{
				buletarget_czn26.enabled = false;
				tt.transform.LookAt(buletarget_czn26.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn26.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c27, playercamera))
			{
				buletarget_czn27.enabled = false;
				tt.transform.LookAt(buletarget_czn27.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn27.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c28, playercamera))
			{
				buletarget_czn28.enabled = false;
				tt.transform.LookAt(buletarget_czn28.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn28.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c29, playercamera))
			{
				buletarget_czn29.enabled = false;
				tt.transform.LookAt(buletarget_czn29.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn29.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c30, playercamera))
			{
				buletarget_czn30.enabled = false;
				tt.transform.LookAt(buletarget_czn30.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn30.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(policmanR1, playercamera))
			{
				// The second policeman group is checked only after the whole c1 to c30 run has
				// failed.
				buletarget_policeman1.enabled = false;
				tt.transform.LookAt(redtarget_policeman1.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_policeman1.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(policmanR2, playercamera))
			{
				// Logs a fixed tag to the console when this branch is chosen, with no effect on
				// aiming.
				Debug.Log("poli2shoot");
				buletarget_policeman2.enabled = false;
				tt.transform.LookAt(redtarget_policeman2.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_policeman2.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(policmanR3, playercamera))
			{
				buletarget_policeman3.enabled = false;
				tt.transform.LookAt(redtarget_policeman3.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_policeman3.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m21, playercamera))
			{
				// m21, m31, m41, m51 and m61 are tested in that order after the policeman group,
				// each aiming at its own buletarget_mafia field.
				buletarget_mafia21.enabled = false;
				tt.transform.LookAt(buletarget_mafia21.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia21.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m31, playercamera))
			{
				buletarget_mafia31.enabled = false;
				tt.transform.LookAt(buletarget_mafia31.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia31.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m41, playercamera))
			{
				buletarget_mafia41.enabled = false;
				tt.transform.LookAt(buletarget_mafia41.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia41.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m51, playercamera))
			{
				buletarget_mafia51.enabled = false;
				tt.transform.LookAt(buletarget_mafia51.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia51.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(m61, playercamera))
			{
				buletarget_mafia61.enabled = false;
				tt.transform.LookAt(buletarget_mafia61.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_mafia61.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c1w, playercamera))
			{
				// The w-suffixed group repeats the c ordering with its own fields: c1w, c5w, c2w,
				// c3w, c4w, then c6w through c20w. It is reached only after every earlier
				// candidate has failed.
				buletarget_czn1w.enabled = false;
				tt.transform.LookAt(buletarget_czn1w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn1w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c5w, playercamera))
			{
				// Like the c5 branch, this one disables and aims at the same redtarget field.
				redtarget_czn5w.enabled = false;
				tt.transform.LookAt(redtarget_czn5w.transform);
				if (tt)
				{
					Vector3 targetPosition = redtarget_czn5w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c2w, playercamera))
			{
				buletarget_czn2w.enabled = false;
				tt.transform.LookAt(buletarget_czn2w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn2w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c3w, playercamera))
			{
				buletarget_czn3w.enabled = false;
				tt.transform.LookAt(buletarget_czn3w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn3w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c4w, playercamera))
			{
				buletarget_czn4w.enabled = false;
				tt.transform.LookAt(buletarget_czn4w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn4w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c6w, playercamera))
			{
				buletarget_czn6w.enabled = false;
				tt.transform.LookAt(buletarget_czn6w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn6w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c7w, playercamera))
			{
				buletarget_czn7w.enabled = false;
				tt.transform.LookAt(buletarget_czn7w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn7w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c8w, playercamera))
			{
				buletarget_czn8w.enabled = false;
				tt.transform.LookAt(buletarget_czn8w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn8w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c9w, playercamera))
			{
				buletarget_czn9w.enabled = false;
				tt.transform.LookAt(buletarget_czn9w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn9w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c10w, playercamera))
			{
				buletarget_czn10w.enabled = false;
				tt.transform.LookAt(buletarget_czn10w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn10w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c11w, playercamera))
			{
				buletarget_czn11w.enabled = false;
				tt.transform.LookAt(buletarget_czn11w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn11w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c12w, playercamera))
			{
				buletarget_czn12w.enabled = false;
				tt.transform.LookAt(buletarget_czn12w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn12w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c13w, playercamera))
			{
				buletarget_czn13w.enabled = false;
				tt.transform.LookAt(buletarget_czn13w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn13w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c14w, playercamera))
			{
				buletarget_czn14w.enabled = false;
				tt.transform.LookAt(buletarget_czn14w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn14w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c15w, playercamera))
			{
				buletarget_czn15w.enabled = false;
				tt.transform.LookAt(buletarget_czn15w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn15w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c16w, playercamera))
			{
				buletarget_czn16w.enabled = false;
				tt.transform.LookAt(buletarget_czn16w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn16w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c17w, playercamera))
			{
				buletarget_czn17w.enabled = false;
				tt.transform.LookAt(buletarget_czn17w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn17w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c18w, playercamera))
			{
				// Prints the same text as the c18 branch, so the console output alone does not
				// show which of the two was chosen.
				Debug.Log("firing_lvl18");
				buletarget_czn18w.enabled = false;
				tt.transform.LookAt(buletarget_czn18w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn18w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c19w, playercamera))
			{
				buletarget_czn19w.enabled = false;
				tt.transform.LookAt(buletarget_czn19w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn19w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
			else if (IsVisibleFrom(c20w, playercamera))
			{
				// This is the last candidate. If c20w also fails, the round flies in its spawn
				// direction and the camera keeps its current rotation.
				buletarget_czn20w.enabled = false;
				tt.transform.LookAt(buletarget_czn20w.transform);
				if (tt)
				{
					Vector3 targetPosition = buletarget_czn20w.transform.position;
					targetPosition.y = transform.position.y;
					maincamera1.transform.LookAt(targetPosition);
				}
			}
		}
		else
		{
			// Reached only when dis_fire is not 1. Stop by name halts that clip on maincamera1's
			// Animation component, which must exist or GetComponent returns null and the call
			// throws.
			maincamera1.GetComponent<Animation>().Stop("sam_pistolRUN");
			maincamera1.GetComponent<Animation>().Stop("sam_pistol");
		}
	}
}
