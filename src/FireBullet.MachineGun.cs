/*
 * Runs a repeating machine-gun burst as a Unity coroutine: every 0.1 seconds it spawns muzzle
 * flash and smoke effects at Terrorist_Mozzel_Pos, plays the firing sound and the player's firing
 * animation, and launches one bullet from machinPOint. When dis_fire is 1, it walks a fixed,
 * ordered list of scene objects and asks IsVisibleFrom about each one against playercamera. It
 * acts only on the first entry that passes: that entry's buletarget_ or redtarget_ component is
 * disabled, the bullet is turned toward it, and maincamera1 is turned toward it at this object's
 * height. For any other dis_fire value no target is chosen, and two pistol animations on
 * maincamera1 are stopped instead. The loop has no exit of its own, so it runs until the coroutine
 * is stopped or its GameObject is deactivated or destroyed.
 */
using UnityEngine;
using System.Collections;

public partial class FireBullet : MonoBehaviour
{
	/// <summary>
	/// This is a coroutine body, so it must be launched through StartCoroutine; calling MGFire()
	/// directly only builds the enumerator and fires nothing. Each StartCoroutine call starts
	/// another independent loop on the same fields, so two calls give two shots per 0.1 second
	/// tick.
	/// </summary>
	IEnumerator MGFire()
	{
		// One pass of this loop is one shot. There is no break or yield break, so the loop ends
		// only when the coroutine is stopped from outside, when the GameObject is deactivated or
		// destroyed, or when an exception escapes a pass.
		while(true)
		{
			// The flash copy takes the position and rotation of Terrorist_Mozzel_Pos, so it
			// appears at that point and faces its way on every tick. The reference is a local that
			// is dropped at the end of the pass, and this method does not destroy the object.
			GameObject newMuzzleFlash = Instantiate (machineGun_mozzel, Terrorist_Mozzel_Pos.transform.position , Terrorist_Mozzel_Pos.transform.rotation);
			// Both effect objects are created before any targeting, so they always use the muzzle
			// pose and never the direction the bullet is turned to further down.
			GameObject newMuzzleFlash1 = Instantiate (somke_effect,Terrorist_Mozzel_Pos.transform.position , Terrorist_Mozzel_Pos.transform.rotation);
			// The sound object is looked up by name on every pass. If no active GameObject named
			// ForSound exists, Find returns null and the GetComponent call throws, which ends the
			// coroutine. Likewise, a ForSound object without a BGSound leaves bs null, and the
			// next call throws.
			GameObject sound = GameObject.Find("ForSound");
			BGSound bs= sound.GetComponent<BGSound> (); 
			bs.machinegunSoundPlay ();
			// Animation.Play with only a clip name restarts sam_machinegun on the player each pass
			// and stops other clips in the same layer. A player without an Animation component
			// makes this line throw.
			player.GetComponent<Animation>().Play("sam_machinegun");
			// Set to 1 on every pass before any target check, so it reads 1 for as long as the
			// loop runs; this method never sets it back.
			machine_rotateING = 1;
			// The bullet spawns at machinPOint's position but with this object's rotation rather
			// than machinPOint's, so its initial forward axis is this object's forward.
			GameObject tt = Instantiate(Bullet, machinPOint.transform.position, transform.rotation);
            // The force vector is computed here from that initial forward, before any LookAt below
            // turns the bullet. Retargeting therefore changes the bullet's facing but not the
            // direction of this push. With the default ForceMode.Force the impulse is scaled by
            // the physics step: for mass 1 and a 0.02 s step, that is 0.5 × 0.02 = 0.01 units per
            // second. A Bullet without a Rigidbody makes this line throw.
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 0.5f);
			// Only the value 1 enables targeting; 0, 2 or any other value goes to the else branch.
			// The bullet, effects, sound and animation above are produced either way.
			if (dis_fire == 1) 
			{
				// The chain is an else-if ladder checked from the top down, so at most one entry
				// is acted on per pass. When several pass IsVisibleFrom at once, the earlier one
				// wins, so this order (c1, c5, c2, c3, c4, then policmanR, the m entries and so
				// on) is the priority order, and moving a branch changes which target is
				// preferred. If nothing passes, the bullet keeps this object's facing.
				if (IsVisibleFrom (c1, playercamera)) {
					// This runs on every pass in which the entry wins, and nothing in this method
					// re-enables it, so the component stays off from the first shot at this target
					// onward.
					buletarget_czn1.enabled = false;
					// LookAt turns the bullet's forward axis toward the target's position. This
					// affects only its orientation, since the push above was already computed.
					tt.transform.LookAt (buletarget_czn1.transform);
					// Unity's bool conversion of tt is false only when the bullet object is null
					// or already destroyed. The bullet was just used by LookAt, so a pass normally
					// gets here with it still alive.
					if (tt) {

						Vector3 targetPosition = buletarget_czn1.transform.position;
						// The target's height is replaced by this object's y, so the camera aims
						// at a point level with this object rather than with the target. Example:
						// a target at (10, 0, 5) with this object at y 2 gives a look point of
						// (10, 2, 5). If maincamera1 is also at y 2 it only turns sideways;
						// otherwise it also tilts toward that height.
						targetPosition.y = transform.position.y;
						// LookAt replaces maincamera1's rotation outright. Every branch below
						// repeats this same flattened-height aim, each with its own target.
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c5, playercamera)) {
					// Unlike the entries around it, this one both disables and aims at
					// redtarget_czn5 rather than a buletarget_ field. The c5w entry further down
					// follows the same pattern.
					redtarget_czn5.enabled = false;
					tt.transform.LookAt (redtarget_czn5.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_czn5.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c2, playercamera)) {
					buletarget_czn2.enabled = false;
					tt.transform.LookAt (buletarget_czn2.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn2.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c3, playercamera)) {
					buletarget_czn3.enabled = false;
					tt.transform.LookAt (buletarget_czn3.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn3.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c4, playercamera)) {
					buletarget_czn4.enabled = false;
					tt.transform.LookAt (buletarget_czn4.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn4.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (policmanR, playercamera)) {
					// For policmanR, the component that is disabled is buletarget_policeman, while
					// the bullet and camera aim at redtarget_policeman. The disabled object and
					// the aim point are therefore two separate fields, and policmanR1 to
					// policmanR3 use the same split.
					buletarget_policeman.enabled = false;
					tt.transform.LookAt (redtarget_policeman.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_policeman.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m1, playercamera)) {
					// The m1 to m4 entries sit right after policmanR and before c6, so they
					// outrank every numbered entry from c6 onward.
					buletarget_mafia1.enabled = false;
					tt.transform.LookAt (buletarget_mafia1.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia1.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m2, playercamera)) {
					buletarget_mafia2.enabled = false;
					tt.transform.LookAt (buletarget_mafia2.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia2.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m3, playercamera)) {
					buletarget_mafia3.enabled = false;
					tt.transform.LookAt (buletarget_mafia3.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia3.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (m4, playercamera)) {
					buletarget_mafia4.enabled = false;
					tt.transform.LookAt (buletarget_mafia4.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia4.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c6, playercamera)) {
					// The entries from c6 to c30 run in ascending order. Any one of them is
					// reached only when every earlier entry, including c1 to c5, policmanR and m1
					// to m4, has failed IsVisibleFrom in this pass.
					buletarget_czn6.enabled = false;
					tt.transform.LookAt (buletarget_czn6.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn6.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}



				} else if (IsVisibleFrom (c7, playercamera)) {
					buletarget_czn7.enabled = false;
					tt.transform.LookAt (buletarget_czn7.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn7.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c8, playercamera)) {
					buletarget_czn8.enabled = false;
					tt.transform.LookAt (buletarget_czn8.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn8.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c9, playercamera)) {
					buletarget_czn9.enabled = false;
					tt.transform.LookAt (buletarget_czn9.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn9.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c10, playercamera)) {
					buletarget_czn10.enabled = false;
					tt.transform.LookAt (buletarget_czn10.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn10.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c11, playercamera)) {
					buletarget_czn11.enabled = false;
					tt.transform.LookAt (buletarget_czn11.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn11.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c12, playercamera)) {
					buletarget_czn12.enabled = false;
					tt.transform.LookAt (buletarget_czn12.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn12.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c13, playercamera)) {
					buletarget_czn13.enabled = false;
					tt.transform.LookAt (buletarget_czn13.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn13.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c14, playercamera)) {
					buletarget_czn14.enabled = false;
					tt.transform.LookAt (buletarget_czn14.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn14.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c15, playercamera)) {
					buletarget_czn15.enabled = false;
					tt.transform.LookAt (buletarget_czn15.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn15.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c16, playercamera)) {
					buletarget_czn16.enabled = false;
					tt.transform.LookAt (buletarget_czn16.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn16.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c17, playercamera)) {
					buletarget_czn17.enabled = false;
					tt.transform.LookAt (buletarget_czn17.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn17.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c18, playercamera)) {
					// This log line is written on every pass in which c18 is the chosen entry, so
					// about ten times a second while it stays selected.
					Debug.Log ("firing_lvl18");
					buletarget_czn18.enabled = false;
					tt.transform.LookAt (buletarget_czn18.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn18.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c19, playercamera)) {
					buletarget_czn19.enabled = false;
					tt.transform.LookAt (buletarget_czn19.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn19.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c20, playercamera)) {
					buletarget_czn20.enabled = false;
					tt.transform.LookAt (buletarget_czn20.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn20.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c21, playercamera)) {
					buletarget_czn21.enabled = false;
					tt.transform.LookAt (buletarget_czn21.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn21.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c22, playercamera)) {
					buletarget_czn22.enabled = false;
					tt.transform.LookAt (buletarget_czn22.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn22.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c23, playercamera)) {
					buletarget_czn23.enabled = false;
					tt.transform.LookAt (buletarget_czn23.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn23.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}



				} else if (IsVisibleFrom (c24, playercamera)) {
					buletarget_czn24.enabled = false;
					tt.transform.LookAt (buletarget_czn24.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn24.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c25, playercamera)) {
					buletarget_czn25.enabled = false;
					tt.transform.LookAt (buletarget_czn25.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn25.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c26, playercamera)) {
					buletarget_czn26.enabled = false;
					tt.transform.LookAt (buletarget_czn26.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn26.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c27, playercamera)) {
					buletarget_czn27.enabled = false;
					tt.transform.LookAt (buletarget_czn27.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn27.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c28, playercamera)) {
					buletarget_czn28.enabled = false;
					tt.transform.LookAt (buletarget_czn28.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn28.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c29, playercamera)) {
					buletarget_czn29.enabled = false;
					tt.transform.LookAt (buletarget_czn29.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn29.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c30, playercamera)) {
					buletarget_czn30.enabled = false;
					tt.transform.LookAt (buletarget_czn30.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn30.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}



				} else if (IsVisibleFrom (policmanR1, playercamera)) {
					// The numbered policeman entries come after c30, so any passing entry from c1
					// to c30 takes priority over them.
					buletarget_policeman1.enabled = false;
					tt.transform.LookAt (redtarget_policeman1.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_policeman1.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (policmanR2, playercamera)) {
					// This is logged on each pass in which policmanR2 is the chosen entry.
					Debug.Log("poli2shoot");
					buletarget_policeman2.enabled = false;
					tt.transform.LookAt (redtarget_policeman2.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_policeman2.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (policmanR3, playercamera)) {
					buletarget_policeman3.enabled = false;
					tt.transform.LookAt (redtarget_policeman3.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_policeman3.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (m21, playercamera)) {
					// The m21, m31, m41, m51 and m61 entries are checked in that order, after the
					// policeman entries and before the w-suffixed entries.
					buletarget_mafia21.enabled = false;
					tt.transform.LookAt (buletarget_mafia21.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia21.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m31, playercamera)) {
					buletarget_mafia31.enabled = false;
					tt.transform.LookAt (buletarget_mafia31.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia31.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m41, playercamera)) {
					buletarget_mafia41.enabled = false;
					tt.transform.LookAt (buletarget_mafia41.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia41.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m51, playercamera)) {
					buletarget_mafia51.enabled = false;
					tt.transform.LookAt (buletarget_mafia51.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia51.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (m61, playercamera)) {
					buletarget_mafia61.enabled = false;
					tt.transform.LookAt (buletarget_mafia61.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_mafia61.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c1w, playercamera)) {
					// The w-suffixed entries come last in the chain. They keep the same order as
					// their plain counterparts at the top: c1w, c5w, c2w, c3w, c4w, then c6w
					// upward.
					buletarget_czn1w.enabled = false;
					tt.transform.LookAt (buletarget_czn1w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn1w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c5w, playercamera)) {
					redtarget_czn5w.enabled = false;
					tt.transform.LookAt (redtarget_czn5w.transform);
					if (tt) {

						Vector3 targetPosition = redtarget_czn5w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c2w, playercamera)) {
					buletarget_czn2w.enabled = false;
					tt.transform.LookAt (buletarget_czn2w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn2w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c3w, playercamera)) {
					buletarget_czn3w.enabled = false;
					tt.transform.LookAt (buletarget_czn3w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn3w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c4w, playercamera)) {
					buletarget_czn4w.enabled = false;
					tt.transform.LookAt (buletarget_czn4w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn4w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c6w, playercamera)) {
					buletarget_czn6w.enabled = false;
					tt.transform.LookAt (buletarget_czn6w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn6w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}



				} else if (IsVisibleFrom (c7w, playercamera)) {
					buletarget_czn7w.enabled = false;
					tt.transform.LookAt (buletarget_czn7w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn7w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c8w, playercamera)) {
					buletarget_czn8w.enabled = false;
					tt.transform.LookAt (buletarget_czn8w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn8w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c9w, playercamera)) {
					buletarget_czn9w.enabled = false;
					tt.transform.LookAt (buletarget_czn9w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn9w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c10w, playercamera)) {
					buletarget_czn10w.enabled = false;
					tt.transform.LookAt (buletarget_czn10w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn10w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c11w, playercamera)) {
					buletarget_czn11w.enabled = false;
					tt.transform.LookAt (buletarget_czn11w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn11w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c12w, playercamera)) {
					buletarget_czn12w.enabled = false;
					tt.transform.LookAt (buletarget_czn12w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn12w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c13w, playercamera)) {
					buletarget_czn13w.enabled = false;
					tt.transform.LookAt (buletarget_czn13w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn13w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c14w, playercamera)) {
					buletarget_czn14w.enabled = false;
					tt.transform.LookAt (buletarget_czn14w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn14w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}
				} else if (IsVisibleFrom (c15w, playercamera)) {
					buletarget_czn15w.enabled = false;
					tt.transform.LookAt (buletarget_czn15w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn15w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c16w, playercamera)) {
					buletarget_czn16w.enabled = false;
					tt.transform.LookAt (buletarget_czn16w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn16w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c17w, playercamera)) {
					buletarget_czn17w.enabled = false;
					tt.transform.LookAt (buletarget_czn17w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn17w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				} else if (IsVisibleFrom (c18w, playercamera)) {
					// This logs the same text as the c18 branch, so the console output alone does
					// not show which of the two entries was chosen.
					Debug.Log ("firing_lvl18");
					buletarget_czn18w.enabled = false;
					tt.transform.LookAt (buletarget_czn18w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn18w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c19w, playercamera)) {
					buletarget_czn19w.enabled = false;
					tt.transform.LookAt (buletarget_czn19w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn19w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}

				} else if (IsVisibleFrom (c20w, playercamera)) {
					// c20w is the final entry. When it also fails, the chain ends without a match:
					// no component is disabled, and neither the bullet nor the camera is turned in
					// this pass.
					buletarget_czn20w.enabled = false;
					tt.transform.LookAt (buletarget_czn20w.transform);
					if (tt) {

						Vector3 targetPosition = buletarget_czn20w.transform.position;
						targetPosition.y = transform.position.y;
						maincamera1.transform.LookAt(targetPosition);

					}


				}

			} else {
				// This is reached only when dis_fire is not 1. Stopping a clip by name halts just
				// that clip on maincamera1 and leaves the camera's rotation as the last targeting
				// pass set it. maincamera1 needs an Animation component, or GetComponent returns
				// null and this throws.
				maincamera1.GetComponent<Animation>().Stop("sam_pistolRUN");
				maincamera1.GetComponent<Animation>().Stop("sam_pistol");
			}
			// WaitForSeconds counts scaled time, so at timeScale 1 this gives about ten shots per
			// second, at 0.5 about five, and at 0 none. The wait is checked once per frame, so at
			// 15 frames per second a pass resumes after two frames (about 0.133 s), giving roughly
			// 7.5 shots per second.
			yield return new WaitForSeconds (0.1f);
		}
	}


}
