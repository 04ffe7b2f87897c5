/*
 * Fires and stops weapons for this component by combining a camera-frustum visibility test with
 * coroutine control and rocket aiming. LauncherFire always spawns a rocket and, only when dis_fire
 * equals 1, walks a fixed priority list of renderers, testing each against playercamera with
 * IsVisibleFrom. The first visible one decides which target object is disabled and what the rocket
 * and maincamera1 turn toward. bulletfireStop shows the joy object again, halts the two firing
 * coroutines by name, and queues machinerotateWait, which clears machine_rotateING 1.5 seconds
 * later. Shared fields such as dis_fire, the target objects and maincamera1 tie these methods to
 * the rest of the class.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

public partial class FireBullet : MonoBehaviour
{


    /// <summary>
    /// Returns true when the renderer's world-space bounding box intersects or lies inside the
    /// camera's six frustum planes. There is no occlusion test, so a target hidden behind a wall
    /// but inside the view volume still counts. Because bounds form an axis-aligned box, a box
    /// corner entering the view is enough even if the mesh itself is off screen. A null renderer
    /// throws when its bounds are read.
    /// </summary>
    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        // The planes are rebuilt on every call, so one LauncherFire pass that checks many
        // candidates recomputes them once per candidate tested.
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }



    /// <summary>
    /// Ends a burst of fire. Order matters: joy is shown first, then both firing coroutines are
    /// stopped, and only then is the delayed reset of machine_rotateING scheduled.
    /// </summary>
    public void bulletfireStop()
    {
		joy.SetActive(true);
		// The string overload of StopCoroutine only stops coroutines that were started with the
		// matching string overload of StartCoroutine. A firing routine started by IEnumerator
		// reference would keep running.
		StopCoroutine ("Ak47Fire");
		StopCoroutine ("MGFire");
		// Started by name, so a later StopCoroutine("machinerotateWait") could cancel the pending
		// reset. Calling bulletfireStop twice within 1.5 s queues two waits, and each one clears
		// the flag.
		StartCoroutine ("machinerotateWait");
    }
    /// <summary>
    /// WaitForSeconds uses scaled game time, so with Time.timeScale at 0 the reset never completes.
    /// At timeScale 0.5 it takes 3 real seconds.
    /// </summary>
    IEnumerator machinerotateWait()
    {
        yield return new WaitForSeconds(1.5f);
		// Cleared only after the delay, so any code reading machine_rotateING still sees its
		// earlier value for 1.5 s after firing stops.
		machine_rotateING=0;
    }






    /// <summary>
    /// Spawns a rocket, then aims it. When dis_fire is 1, the else-if chain picks exactly one
    /// target: the first renderer in the listed order that IsVisibleFrom reports inside
    /// playercamera's frustum. If c1 and c5 are both visible, c1 wins. If none is visible, the
    /// rocket keeps its spawn rotation and the camera is not turned. When dis_fire is anything
    /// else, no aiming happens and idle animation plays, but a rocket has already been spawned
    /// either way.
    /// </summary>
    void LauncherFire()
    {


        // Position comes from rpg_point, but rotation comes from this object's transform, not from
        // rpg_point's.
        GameObject rocket = Instantiate(rocketbull, rpg_point.transform.position, transform.rotation);
        // Uses the default ForceMode.Force with magnitude 1, so this single call gives only a
        // small push. The push follows the spawn-time forward direction. The LookAt calls below
        // turn the rocket but do not redirect the force already added.
        rocket.GetComponent<Rigidbody>().AddForce(rocket.transform.forward * 1);
		// Only the exact value 1 enables target selection. Visibility is tested against
		// playercamera, while the camera that gets rotated is maincamera1.
		if (dis_fire == 1)
        {
			//c1
			if (IsVisibleFrom(c1, playercamera))
			{
				
				// The matched target's component is disabled before aiming, and this method never
				// enables it again. Disabling does not change its transform, so the following
				// LookAt still aims at its position.
				buletarget_czn1.enabled = false;
				// Rotates the rocket so its forward axis points at the target's position. This
				// only changes orientation, not the motion from the earlier AddForce.
				rocket.transform.LookAt (buletarget_czn1.transform);
				// Unity's implicit bool on an Object is true while the instantiated rocket has not
				// been destroyed.
				if (rocket)
				{
					// The target's y is replaced with this object's height. For example, a target
					// at (10, 0, 5) with this object at y = 2 gives (10, 2, 5). If maincamera1
					// also sits at y = 2, it turns horizontally only. At any other height some
					// pitch remains.
					Vector3 lookAtPos = buletarget_czn1.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of zombi1
			//c5
			else if (IsVisibleFrom(c5, playercamera))
			{
				
				// Unlike the c1 branch, this case disables and aims at redtarget_czn5. c5 is
				// tested before c2, c3 and c4, so it wins over them whenever both are visible.
				redtarget_czn5.enabled = false;
				rocket.transform.LookAt (redtarget_czn5.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_czn5.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}
			//c2
			else if (IsVisibleFrom(c2, playercamera))
			{
				
				// Same steps as the c1 case: disable, aim the rocket, then turn the camera at this
				// object's height.
				buletarget_czn2.enabled = false;
				rocket.transform.LookAt (buletarget_czn2.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn2.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}
			//c3
			else if (IsVisibleFrom(c3, playercamera))
			{
				
				buletarget_czn3.enabled = false;
				rocket.transform.LookAt (buletarget_czn3.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn3.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}
			//c4
			else if (IsVisibleFrom(c4, playercamera))
			{
				
				buletarget_czn4.enabled = false;
				rocket.transform.LookAt (buletarget_czn4.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn4.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}



			//policemen
			else if (IsVisibleFrom(policmanR, playercamera))
			{
				
				// Here the object that is disabled is buletarget_policeman, but the rocket and
				// camera aim at redtarget_policeman, which is a separate field.
				buletarget_policeman.enabled = false;
				rocket.transform.LookAt (redtarget_policeman.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_policeman.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of policmanR
			//m1!!! (_mafia)
			else if (IsVisibleFrom(m1, playercamera))
			{
				
				// Mafia targets m1 to m4 come after c1 to c5 and the first policeman, so they are
				// only chosen when none of those renderers is in view.
				buletarget_mafia1.enabled = false;
				rocket.transform.LookAt (buletarget_mafia1.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia1.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia1
			//m2
			else if (IsVisibleFrom(m2, playercamera))
			{
				
				buletarget_mafia2.enabled = false;
				rocket.transform.LookAt (buletarget_mafia2.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia2.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia2
			//m3
			else if (IsVisibleFrom(m3, playercamera))
			{
				
				buletarget_mafia3.enabled = false;
				rocket.transform.LookAt (buletarget_mafia3.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia3.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia3
			//m4
			else if (IsVisibleFrom(m4, playercamera))
			{
				
				buletarget_mafia4.enabled = false;
				rocket.transform.LookAt (buletarget_mafia4.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia4.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia4


			//c6
			else if (IsVisibleFrom(c6, playercamera))
			{
				
				// Candidates c6 to c30 are checked in numeric order after m4. A higher number is
				// reached only when every earlier candidate in the chain is out of the frustum.
				buletarget_czn6.enabled = false;
				rocket.transform.LookAt (buletarget_czn6.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn6.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c6

			//c7
			else if (IsVisibleFrom(c7, playercamera))
			{
				
				buletarget_czn7.enabled = false;
				rocket.transform.LookAt (buletarget_czn7.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn7.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c7
			//c8
			else if (IsVisibleFrom(c8, playercamera))
			{
				
				buletarget_czn8.enabled = false;
				rocket.transform.LookAt (buletarget_czn8.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn8.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c8
			//c9
			else if (IsVisibleFrom(c9, playercamera))
			{
				
				buletarget_czn9.enabled = false;
				rocket.transform.LookAt (buletarget_czn9.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn9.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c9
			//c10
			else if (IsVisibleFrom(c10, playercamera))
			{
				
				buletarget_czn10.enabled = false;
				rocket.transform.LookAt (buletarget_czn10.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn10.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c10

			//c11
			else if (IsVisibleFrom(c11, playercamera))
			{
				
				buletarget_czn11.enabled = false;
				rocket.transform.LookAt (buletarget_czn11.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn11.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c11
			//c12
			else if (IsVisibleFrom(c12, playercamera))
			{
				
				buletarget_czn12.enabled = false;
				rocket.transform.LookAt (buletarget_czn12.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn12.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c12
			//c13
			else if (IsVisibleFrom(c13, playercamera))
			{
				
				buletarget_czn13.enabled = false;
				rocket.transform.LookAt (buletarget_czn13.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn13.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c13
			//c14
			else if (IsVisibleFrom(c14, playercamera))
			{
				
				buletarget_czn14.enabled = false;
				rocket.transform.LookAt (buletarget_czn14.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn14.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c14
			//c15
			else if (IsVisibleFrom(c15, playercamera))
			{
				
				buletarget_czn15.enabled = false;
				rocket.transform.LookAt (buletarget_czn15.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn15.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c15
			//c16
			else if (IsVisibleFrom(c16, playercamera))
			{
				
				buletarget_czn16.enabled = false;
				rocket.transform.LookAt (buletarget_czn16.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn16.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c16


			//c17
			else if (IsVisibleFrom(c17, playercamera))
			{
				
				buletarget_czn17.enabled = false;
				rocket.transform.LookAt (buletarget_czn17.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn17.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c17



			//c18
			else if (IsVisibleFrom(c18, playercamera))
			{
				// This log line is written every time the c18 case is chosen. It is the same text
				// logged by the c18w case further down.
				Debug.Log ("firing_lvl18");
				buletarget_czn18.enabled = false;
				// Same steps as the other cases: the rocket faces buletarget_czn18 and the camera
				// turns toward it at this object's height.
				rocket.transform.LookAt (buletarget_czn18.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn18.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c18

			//c19
			else if (IsVisibleFrom(c19, playercamera))
			{
				
				buletarget_czn19.enabled = false;
				rocket.transform.LookAt (buletarget_czn19.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn19.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c19
			//c20
			else if (IsVisibleFrom(c20, playercamera))
			{
				
				buletarget_czn20.enabled = false;
				rocket.transform.LookAt (buletarget_czn20.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn20.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c20


			//c21
			else if (IsVisibleFrom(c21, playercamera))
			{
				
				buletarget_czn21.enabled = false;
				rocket.transform.LookAt (buletarget_czn21.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn21.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c21
			//c22
			else if (IsVisibleFrom(c22, playercamera))
			{
				
				buletarget_czn22.enabled = false;
				rocket.transform.LookAt (buletarget_czn22.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn22.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c22

			//c23
			else if (IsVisibleFrom(c23, playercamera))
			{
				
				buletarget_czn23.enabled = false;
				rocket.transform.LookAt (buletarget_czn23.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn23.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c23
			//c24
			else if (IsVisibleFrom(c24, playercamera))
			{
				
				buletarget_czn24.enabled = false;
				rocket.transform.LookAt (buletarget_czn24.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn24.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c24
			//c25
			else if (IsVisibleFrom(c25, playercamera))
			{
				
				buletarget_czn25.enabled = false;
				rocket.transform.LookAt (buletarget_czn25.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn25.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c25
			//c26
			else if (IsVisibleFrom(c26, playercamera))
			{
				
				buletarget_czn26.enabled = false;
				rocket.transform.LookAt (buletarget_czn26.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn26.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c26
			//c27
			else if (IsVisibleFrom(c27, playercamera))
			{
				
				buletarget_czn27.enabled = false;
				rocket.transform.LookAt (buletarget_czn27.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn27.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c27
			//c28
			else if (IsVisibleFrom(c28, playercamera))
			{
				
				buletarget_czn28.enabled = false;
				rocket.transform.LookAt (buletarget_czn28.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn28.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c28

			//c29
			else if (IsVisibleFrom(c29, playercamera))
			{
				
				buletarget_czn29.enabled = false;
				rocket.transform.LookAt (buletarget_czn29.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn29.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c29
			//c30
			else if (IsVisibleFrom(c30, playercamera))
			{
				
				buletarget_czn30.enabled = false;
				rocket.transform.LookAt (buletarget_czn30.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn30.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c30




			//policemen1
			else if (IsVisibleFrom(policmanR1, playercamera))
			{
				
				// As with the first policeman, the object disabled (buletarget_policeman1) differs
				// from the object the rocket and camera aim at (redtarget_policeman1).
				buletarget_policeman1.enabled = false;
				rocket.transform.LookAt (redtarget_policeman1.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_policeman1.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of policmanR1
			//policemen2 (_pol)
			else if (IsVisibleFrom(policmanR2, playercamera))
			{
				// Logged each time the policmanR2 case is chosen, before its target is disabled.
				Debug.Log ("poli2shoot");
				buletarget_policeman2.enabled = false;
				// Aims at redtarget_policeman2, while the line above disables
				// buletarget_policeman2.
				rocket.transform.LookAt (redtarget_policeman2.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_policeman2.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of policmanR2
			//policemen3
			else if (IsVisibleFrom(policmanR3, playercamera))
			{
				
				buletarget_policeman3.enabled = false;
				rocket.transform.LookAt (redtarget_policeman3.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_policeman3.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of policmanR3



			//m21
			else if (IsVisibleFrom(m21, playercamera))
			{
				
				// The second mafia group, m21 to m61, is tested only after all c-numbered targets
				// and the three extra policemen have failed the visibility test.
				buletarget_mafia21.enabled = false;
				rocket.transform.LookAt (buletarget_mafia21.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia21.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia21
			//m31
			else if (IsVisibleFrom(m31, playercamera))
			{
				
				buletarget_mafia31.enabled = false;
				rocket.transform.LookAt (buletarget_mafia31.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia31.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia31
			//m41
			else if (IsVisibleFrom(m41, playercamera))
			{
				
				buletarget_mafia41.enabled = false;
				rocket.transform.LookAt (buletarget_mafia41.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia41.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia41
			//m51
			else if (IsVisibleFrom(m51, playercamera))
			{
				
				buletarget_mafia51.enabled = false;
				rocket.transform.LookAt (buletarget_mafia51.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia51.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia51
			//m61
			else if (IsVisibleFrom(m61, playercamera))
			{
				
				buletarget_mafia61.enabled = false;
				rocket.transform.LookAt (buletarget_mafia61.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_mafia61.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of mafia61


			//c1 (_czn1w)
			else if (IsVisibleFrom(c1w, playercamera))
			{
				
				// The w-suffixed group comes last in the chain. A c1w target is used only when no
				// earlier candidate is visible, even if c1w sits closest to the screen center.
				buletarget_czn1w.enabled = false;
				rocket.transform.LookAt (buletarget_czn1w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn1w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of czn1w
			//c5 (_czn5w)
			else if (IsVisibleFrom(c5w, playercamera))
			{
				
				// Like c5, the c5w case uses redtarget_czn5w both for disabling and for aiming.
				redtarget_czn5w.enabled = false;
				rocket.transform.LookAt (redtarget_czn5w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = redtarget_czn5w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of czn5w
			//c2
			else if (IsVisibleFrom(c2w, playercamera))
			{
				
				buletarget_czn2w.enabled = false;
				rocket.transform.LookAt (buletarget_czn2w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn2w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c2w
			//c3
			else if (IsVisibleFrom(c3w, playercamera))
			{
				
				buletarget_czn3w.enabled = false;
				rocket.transform.LookAt (buletarget_czn3w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn3w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c3w
			//c4
			else if (IsVisibleFrom(c4w, playercamera))
			{
				
				buletarget_czn4w.enabled = false;
				rocket.transform.LookAt (buletarget_czn4w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn4w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c4w


			//c6 (_czn6w)
			else if (IsVisibleFrom(c6w, playercamera))
			{
				
				buletarget_czn6w.enabled = false;
				rocket.transform.LookAt (buletarget_czn6w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn6w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of czn6w

			//c7
			else if (IsVisibleFrom(c7w, playercamera))
			{
				
				buletarget_czn7w.enabled = false;
				rocket.transform.LookAt (buletarget_czn7w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn7w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c7w
			//c8
			else if (IsVisibleFrom(c8w, playercamera))
			{
				
				buletarget_czn8w.enabled = false;
				rocket.transform.LookAt (buletarget_czn8w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn8w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c8w
			//c9
			else if (IsVisibleFrom(c9w, playercamera))
			{
				
				buletarget_czn9w.enabled = false;
				rocket.transform.LookAt (buletarget_czn9w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn9w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c9w
			//c10 (_czn10w)
			else if (IsVisibleFrom(c10w, playercamera))
			{
				
				// Each c-w case repeats the same three steps: disable the paired target, point the
				// rocket at it, and yaw the camera toward it at this object's height.
				buletarget_czn10w.enabled = false;
				rocket.transform.LookAt (buletarget_czn10w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn10w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c10w

			//c11
			else if (IsVisibleFrom(c11w, playercamera))
			{
				
				buletarget_czn11w.enabled = false;
				rocket.transform.LookAt (buletarget_czn11w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn11w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c11w
			//c12
			else if (IsVisibleFrom(c12w, playercamera))
			{
				
				buletarget_czn12w.enabled = false;
				rocket.transform.LookAt (buletarget_czn12w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn12w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c12w
			//c13
			else if (IsVisibleFrom(c13w, playercamera))
			{
				
				buletarget_czn13w.enabled = false;
				rocket.transform.LookAt (buletarget_czn13w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn13w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c13w
			//c14
			else if (IsVisibleFrom(c14w, playercamera))
			{
				
				buletarget_czn14w.enabled = false;
				rocket.transform.LookAt (buletarget_czn14w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn14w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c14w
			//c15
			else if (IsVisibleFrom(c15w, playercamera))
			{
				
				buletarget_czn15w.enabled = false;
				rocket.transform.LookAt (buletarget_czn15w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn15w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c15w
			//c16
			else if (IsVisibleFrom(c16w, playercamera))
			{
				
				buletarget_czn16w.enabled = false;
				rocket.transform.LookAt (buletarget_czn16w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn16w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c16w


			//c17
			else if (IsVisibleFrom(c17w, playercamera))
			{
				
				buletarget_czn17w.enabled = false;
				rocket.transform.LookAt (buletarget_czn17w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn17w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c17w


			//c18
			else if (IsVisibleFrom(c18w, playercamera))
			{
				// The same message as the c18 case, so the log alone does not show which of the
				// two was chosen.
				Debug.Log ("firing_lvl18");
				buletarget_czn18w.enabled = false;
				rocket.transform.LookAt (buletarget_czn18w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn18w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c18w

			//c19
			else if (IsVisibleFrom(c19w, playercamera))
			{
				
				buletarget_czn19w.enabled = false;
				rocket.transform.LookAt (buletarget_czn19w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn19w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c19w
			//c20
			else if (IsVisibleFrom(c20w, playercamera))
			{
				
				// The last candidate in the chain. When c20w is also out of view, LauncherFire
				// finishes with the rocket unaimed and the camera unchanged.
				buletarget_czn20w.enabled = false;
				rocket.transform.LookAt (buletarget_czn20w.transform);
				if (rocket)
				{
					Vector3 lookAtPos = buletarget_czn20w.transform.position;
					lookAtPos.y = transform.position.y;
					maincamera1.transform.LookAt(lookAtPos);
				}
			}//end of c20w
		}

        else
        {
			//условия остановки стрельбы
            maincamera1.GetComponent<Animation>().CrossFade("sam_idle");	
            // CrossFade above starts fading into sam_idle. These two Stop calls then cut the named
            // clips at once instead of letting them fade out. Each GetComponent call needs an
            // Animation component on maincamera1 to be present.
            maincamera1.GetComponent<Animation>().Stop("sam_pistolRUN");
            maincamera1.GetComponent<Animation>().Stop("sam_pistol");
        }
    }
}
