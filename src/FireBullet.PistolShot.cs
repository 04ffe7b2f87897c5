/*
 * Fires one pistol shot. It plays the sam_pistol clip on player, deactivates joy and sets
 * pistol_run_firing to 1. It then spawns a bullet, a Terrorist_Mozzel copy with a randomly picked
 * material, and somke_effect. When dis_fire is 1, a long else-if chain of IsVisibleFrom checks
 * against playercamera runs, and the first check that returns true picks the one target for this
 * shot. That target's component is disabled, the bullet is turned toward it, and maincamera1 is
 * turned toward it at this object's height. When dis_fire is not 1, the chain is skipped and
 * maincamera1's Animation is sent toward sam_idle, but the bullet and effects have already been
 * spawned.
 */
using UnityEngine;

public partial class FireBullet : MonoBehaviour {
    /// <summary>
    /// Takes no arguments and reads everything from fields of the class. Bullet, Terrorist_Mozzel,
    /// somke_effect, the spawn points, materials, player, joy and maincamera1 must be assigned
    /// before a call, or the line that first uses the missing one throws. The steps run in a fixed
    /// order: animation and input state first, then spawning, then target choice. That order is why
    /// the bullet exists by the time the chain tries to aim it.
    /// </summary>
    void BuletFire()
    {
        // CrossFade blends from whatever is playing on player's Animation into sam_pistol over the
        // default fade length instead of cutting to it. The name must match a clip on that
        // component for the blend to happen.
        player.GetComponent<Animation>().CrossFade("sam_pistol");
        // joy is deactivated at the start of every shot, whatever dis_fire holds, and nothing in
        // this method activates it again.
        joy.SetActive(false);

        // pistol_run_firing is a field shared by the class. It is set to 1 on every call,
        // including calls where dis_fire is not 1 and no target is chosen, and this method never
        // sets it to any other value.
        pistol_run_firing = 1;

        // The bullet spawns at Pistol_somke_point1's position but takes this object's rotation,
        // not the spawn point's, so its starting forward axis is the shooter's facing. The same
        // point is used again below for the smoke, so both appear at one place.
        var bullet = Instantiate(Bullet, Pistol_somke_point1.transform.position, transform.rotation);
        // AddForce with no mode argument uses ForceMode.Force, which is scaled by the physics step
        // and divided by mass. With mass 1 and a 0.02 s fixed step, this adds about 0.016 to the
        // speed. The vector is taken from bullet.transform.forward at this moment, before any
        // LookAt below turns the bullet. A later rotation therefore changes where the bullet
        // points, not the direction of this force. The Bullet prefab needs a Rigidbody, or
        // GetComponent returns null and this line throws.
        bullet.GetComponent<Rigidbody>().AddForce(bullet.transform.forward * 0.8f);
        // Unlike the bullet, this copy takes both position and rotation from Pistol_mozeel_point,
        // so it lines up with that point's own orientation.
        var blast = Instantiate(Terrorist_Mozzel, Pistol_mozeel_point.transform.position, Pistol_mozeel_point.transform.rotation);
        // Random.Range with two int arguments returns an int from the minimum up to but not
        // including the maximum. With 3 materials it yields 0, 1 or 2, so the index is always in
        // range while the array has entries. Mathf.RoundToInt leaves that whole number as it is.
        // With an empty array, Range(0, 0) returns 0 and the next line throws
        // IndexOutOfRangeException.
        int random1 = Mathf.RoundToInt(Random.Range(0, materials.Length));//HERE WE'LL GET OUR UPDATED MATERIAL CODE
        // Only this spawned copy's Renderer gets the chosen material, so each shot can show a
        // different one. The copy needs a Renderer component, or GetComponent returns null and the
        // assignment throws.
        blast.GetComponent<Renderer>().material = materials[random1];//HERE WE'LL COME TO KNOW ABOUT OUR MATERIAL NAME	
        // The smoke is placed at the same Pistol_somke_point1 as the bullet, but with the point's
        // own rotation rather than this object's.
        var flame = Instantiate(somke_effect, Pistol_somke_point1.transform.position, Pistol_somke_point1.transform.rotation);
       
        // for lvl1
        if (dis_fire == 1)
        {

            // Reached only when dis_fire is 1. Every later branch is an else if, so the checks run
            // top to bottom and stop at the first IsVisibleFrom that returns true. At most one
            // target is handled per shot, and an earlier entry wins over any later one that would
            // also pass. If none passes, the bullet keeps its spawn rotation and maincamera1 is
            // not turned. The order is fixed by the code, not by distance: c5 is tested before c2,
            // and all entries under the lvl1 comment come before any under lvl2.
            if (IsVisibleFrom(c1, playercamera)) {

                // The component is disabled before the bullet is aimed. Disabling it does not
                // remove its transform, so the next line can still aim at it. A later shot that
                // picks c1 again just sets enabled to false again.
                buletarget_czn1.enabled = false;
                // Transform.LookAt turns the bullet so its forward axis points at the target's
                // position, with world up as the up hint. It changes only the orientation, since
                // the force above was already added along the old forward.
                bullet.transform.LookAt(buletarget_czn1.transform);
                // Unity overloads the bool conversion of its objects, so this test is false both
                // for a null reference and for an object that has been destroyed.
                if (bullet)
                {
                    // The aim point copies the target's x and z but takes y from this object, so
                    // its height follows the shooter, not the target. For a target at (10, 3, 5)
                    // and a shooter at height 1, the point is (10, 1, 5).
                    Vector3 targetPostition = new Vector3(buletarget_czn1.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn1.transform.position.z);
                    // maincamera1 faces that point. If the camera sits at the same height as this
                    // object, the turn is purely horizontal. If it sits higher, it tilts down by
                    // the height gap over the horizontal distance: 1 unit higher with the point 10
                    // units away is about a 5.7 degree tilt.
                    maincamera1.transform.LookAt(targetPostition);
                }
               }
            else if (IsVisibleFrom(c5, playercamera)) {
                // This entry uses redtarget_czn5 for both the disable and the aim, while its
                // neighbours use buletarget_ fields. Otherwise every block has the same four
                // steps, so any change to how a shot aims has to be made in each branch
                // separately.
                redtarget_czn5.enabled = false;
                bullet.transform.LookAt(redtarget_czn5.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(redtarget_czn5.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_czn5.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else  if (IsVisibleFrom(c2, playercamera)) {
                // Reached only after c1 and c5 both returned false. If c1 and c2 pass in the same
                // call, c1 is chosen and buletarget_czn2 keeps its enabled state.
                buletarget_czn2.enabled = false;
                bullet.transform.LookAt(buletarget_czn2.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn2.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn2.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c3, playercamera)) {
                buletarget_czn3.enabled = false;
                bullet.transform.LookAt(buletarget_czn3.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn3.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn3.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else  if (IsVisibleFrom(c4, playercamera)) {
                buletarget_czn4.enabled = false;
                bullet.transform.LookAt(buletarget_czn4.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn4.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn4.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(policmanR, playercamera))
            {

                // This entry is tested only after c1 to c5 have failed. The component disabled is
                // buletarget_policeman, while the bullet and camera aim at redtarget_policeman.
                // These are two separate fields, and both must be assigned for this branch to run
                // without throwing.
                buletarget_policeman.enabled = false;
                bullet.transform.LookAt(redtarget_policeman.transform);
                if (bullet)
                {
                    // The camera's aim point is also built from redtarget_policeman, so bullet and
                    // camera face the same object even though a different component was disabled
                    // above.
                    Vector3 targetPostition = new Vector3(redtarget_policeman.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_policeman.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m1, playercamera))
            {

                // The m1 to m4 entries sit after the policeman entry and before c6 to c30. When m1
                // passes, none of c6 and later are tested in this call.
                buletarget_mafia1.enabled = false;
                bullet.transform.LookAt(buletarget_mafia1.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia1.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia1.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }

            else if (IsVisibleFrom(m2, playercamera))
            {

                // m2 is tested only after m1 fails. If both pass together, buletarget_mafia2 stays
                // enabled and m2 can only be chosen by a later call in which m1 no longer passes.
                buletarget_mafia2.enabled = false;
                bullet.transform.LookAt(buletarget_mafia2.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia2.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia2.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m3, playercamera))
            {

                buletarget_mafia3.enabled = false;
                bullet.transform.LookAt(buletarget_mafia3.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia3.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia3.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m4, playercamera))
            {

                buletarget_mafia4.enabled = false;
                bullet.transform.LookAt(buletarget_mafia4.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia4.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia4.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c6, playercamera))
            {

                // c6 through c30 repeat the same four steps, each with the buletarget_czn field of
                // matching suffix. Each is reached only after every entry above it returned false,
                // so a shot makes one IsVisibleFrom call for each entry tested, up to the chosen
                // one.
                buletarget_czn6.enabled = false;
                bullet.transform.LookAt(buletarget_czn6.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn6.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn6.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c7, playercamera))
            {

                buletarget_czn7.enabled = false;
                bullet.transform.LookAt(buletarget_czn7.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn7.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn7.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c8, playercamera))
            {

                buletarget_czn8.enabled = false;
                bullet.transform.LookAt(buletarget_czn8.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn8.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn8.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c9, playercamera))
            {

                buletarget_czn9.enabled = false;
                bullet.transform.LookAt(buletarget_czn9.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn9.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn9.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c10, playercamera))
            {

                // Each block declares its own targetPostition inside its if, so the name is reused
                // per branch without clashing, and only the branch that runs computes it.
                buletarget_czn10.enabled = false;
                bullet.transform.LookAt(buletarget_czn10.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn10.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn10.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c11, playercamera))
            {

                buletarget_czn11.enabled = false;
                bullet.transform.LookAt(buletarget_czn11.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn11.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn11.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c12, playercamera))
            {

                buletarget_czn12.enabled = false;
                bullet.transform.LookAt(buletarget_czn12.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn12.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn12.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c13, playercamera))
            {

                buletarget_czn13.enabled = false;
                bullet.transform.LookAt(buletarget_czn13.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn13.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn13.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c14, playercamera))
            {

                buletarget_czn14.enabled = false;
                bullet.transform.LookAt(buletarget_czn14.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn14.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn14.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c15, playercamera))
            {

                buletarget_czn15.enabled = false;
                bullet.transform.LookAt(buletarget_czn15.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn15.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn15.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c16, playercamera))
            {

                buletarget_czn16.enabled = false;
                bullet.transform.LookAt(buletarget_czn16.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn16.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn16.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c17, playercamera))
            {

                buletarget_czn17.enabled = false;
                bullet.transform.LookAt(buletarget_czn17.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn17.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn17.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c18, playercamera))
            {
                // In the lvl1 group, only this entry writes to the Unity console. The c18w entry
                // below logs the same text, so the message alone does not show which of the two
                // was chosen.
                Debug.Log("firing_lvl18");
                buletarget_czn18.enabled = false;
                bullet.transform.LookAt(buletarget_czn18.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn18.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn18.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c19, playercamera))
            {

                buletarget_czn19.enabled = false;
                bullet.transform.LookAt(buletarget_czn19.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn19.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn19.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c20, playercamera))
            {
       
                // Like the others, this branch changes state only on buletarget_czn20, the
                // bullet's rotation and maincamera1's rotation; other targets are left as they
                // were.
                buletarget_czn20.enabled = false;
                bullet.transform.LookAt(buletarget_czn20.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn20.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn20.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c21, playercamera))
            {

                buletarget_czn21.enabled = false;
                bullet.transform.LookAt(buletarget_czn21.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn21.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn21.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c22, playercamera))
            {

                buletarget_czn22.enabled = false;
                bullet.transform.LookAt(buletarget_czn22.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn22.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn22.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c23, playercamera))
            {
   
                buletarget_czn23.enabled = false;
                bullet.transform.LookAt(buletarget_czn23.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn23.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn23.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c24, playercamera))
            {

                buletarget_czn24.enabled = false;
                bullet.transform.LookAt(buletarget_czn24.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn24.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn24.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c25, playercamera))
            {

                buletarget_czn25.enabled = false;
                bullet.transform.LookAt(buletarget_czn25.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn25.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn25.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c26, playercamera))
            {

                buletarget_czn26.enabled = false;
                bullet.transform.LookAt(buletarget_czn26.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn26.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn26.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c27, playercamera))
            {

                buletarget_czn27.enabled = false;
                bullet.transform.LookAt(buletarget_czn27.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn27.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn27.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c28, playercamera))
            {
              
                buletarget_czn28.enabled = false;
                bullet.transform.LookAt(buletarget_czn28.transform);
               
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn28.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn28.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c29, playercamera))
            {

                buletarget_czn29.enabled = false;
                bullet.transform.LookAt(buletarget_czn29.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn29.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn29.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c30, playercamera))
            {

                // c30 is the last entry above the lvl2 comment. The chain carries on with else if,
                // so lvl2 entries are still tested after it, and dis_fire == 1 is the only gate
                // shared by both groups.
                buletarget_czn30.enabled = false;
                bullet.transform.LookAt(buletarget_czn30.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn30.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn30.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }

            //for lvl2

            else if (IsVisibleFrom(policmanR1, playercamera))
            {

                // Entries under the lvl2 comment are tested only when every lvl1 entry has
                // returned false. As with the first policeman entry, buletarget_policeman1 is
                // disabled while redtarget_policeman1 is the aim point.
                buletarget_policeman1.enabled = false;
                bullet.transform.LookAt(redtarget_policeman1.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(redtarget_policeman1.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_policeman1.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }


            else if (IsVisibleFrom(policmanR2, playercamera))
            {
                // Logs poli2shoot each time this entry is chosen, before any state changes, which
                // leaves a console trace for this one target.
                Debug.Log("poli2shoot");
                buletarget_policeman2.enabled = false;
                bullet.transform.LookAt(redtarget_policeman2.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(redtarget_policeman2.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_policeman2.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }


            else if (IsVisibleFrom(policmanR3, playercamera))
            {

                // Same pairing as the other policeman entries: buletarget_policeman3 is disabled,
                // and redtarget_policeman3 is used for both the bullet and the camera aim.
                buletarget_policeman3.enabled = false;
                bullet.transform.LookAt(redtarget_policeman3.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(redtarget_policeman3.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_policeman3.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }


            else if (IsVisibleFrom(m21, playercamera))
            {

                // The mafia entries here are m21, m31, m41, m51 and m61, each paired with the
                // buletarget_mafia field of the same suffix. The suffix is the only link between a
                // check and its target, so renaming one field means changing every place it
                // appears in its block.
                buletarget_mafia21.enabled = false;
                bullet.transform.LookAt(buletarget_mafia21.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia21.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia21.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m31, playercamera))
            {

                buletarget_mafia31.enabled = false;
                bullet.transform.LookAt(buletarget_mafia31.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia31.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia31.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m41, playercamera))
            {

                buletarget_mafia41.enabled = false;
                bullet.transform.LookAt(buletarget_mafia41.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia41.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia41.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m51, playercamera))
            {

                buletarget_mafia51.enabled = false;
                bullet.transform.LookAt(buletarget_mafia51.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia51.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia51.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(m61, playercamera))
            {

                buletarget_mafia61.enabled = false;
                bullet.transform.LookAt(buletarget_mafia61.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_mafia61.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_mafia61.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c1w, playercamera))
            {

                // The w entries follow the same order as the lvl1 group, including c5w before c2w,
                // each with its own ...w field. They are reached only after the lvl2 policeman and
                // mafia entries all fail.
                buletarget_czn1w.enabled = false;
                bullet.transform.LookAt(buletarget_czn1w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn1w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn1w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c5w, playercamera))
            {

                // Like c5, this entry uses a redtarget_ field, redtarget_czn5w, for both the
                // disable and the aim.
                redtarget_czn5w.enabled = false;
                bullet.transform.LookAt(redtarget_czn5w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(redtarget_czn5w.transform.position.x,
                                                    this.transform.position.y,
                                                    redtarget_czn5w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c2w, playercamera))
            {

                // If c5w and c2w pass together, c5w is chosen because it is tested first, matching
                // the order used for c5 and c2.
                buletarget_czn2w.enabled = false;
                bullet.transform.LookAt(buletarget_czn2w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn2w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn2w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c3w, playercamera))
            {

                buletarget_czn3w.enabled = false;
                bullet.transform.LookAt(buletarget_czn3w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn3w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn3w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c4w, playercamera))
            {

                buletarget_czn4w.enabled = false;
                bullet.transform.LookAt(buletarget_czn4w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn4w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn4w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c6w, playercamera))
            {

                buletarget_czn6w.enabled = false;
                bullet.transform.LookAt(buletarget_czn6w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn6w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn6w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c7w, playercamera))
            {

                buletarget_czn7w.enabled = false;
                bullet.transform.LookAt(buletarget_czn7w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn7w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn7w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c8w, playercamera))
            {

                buletarget_czn8w.enabled = false;
                bullet.transform.LookAt(buletarget_czn8w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn8w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn8w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c9w, playercamera))
            {

                buletarget_czn9w.enabled = false;
                bullet.transform.LookAt(buletarget_czn9w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn9w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn9w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c10w, playercamera))
            {

                // c10w only runs after c1w to c9w (with c5w placed second) have all returned
                // false.
                buletarget_czn10w.enabled = false;
                bullet.transform.LookAt(buletarget_czn10w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn10w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn10w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c11w, playercamera))
            {

                buletarget_czn11w.enabled = false;
                bullet.transform.LookAt(buletarget_czn11w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn11w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn11w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c12w, playercamera))
            {

                buletarget_czn12w.enabled = false;
                bullet.transform.LookAt(buletarget_czn12w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn12w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn12w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c13w, playercamera))
            {

                buletarget_czn13w.enabled = false;
                bullet.transform.LookAt(buletarget_czn13w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn13w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn13w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c14w, playercamera))
            {

                buletarget_czn14w.enabled = false;
                bullet.transform.LookAt(buletarget_czn14w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn14w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn14w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c15w, playercamera))
            {

                buletarget_czn15w.enabled = false;
                bullet.transform.LookAt(buletarget_czn15w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn15w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn15w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c16w, playercamera))
            {

                buletarget_czn16w.enabled = false;
                bullet.transform.LookAt(buletarget_czn16w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn16w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn16w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c17w, playercamera))
            {

                buletarget_czn17w.enabled = false;
                bullet.transform.LookAt(buletarget_czn17w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn17w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn17w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c18w, playercamera))
            {
                // Logs the same firing_lvl18 text as the c18 entry. The two can be told apart only
                // by which component ends up disabled.
                Debug.Log("firing_lvl18");
                buletarget_czn18w.enabled = false;
                bullet.transform.LookAt(buletarget_czn18w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn18w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn18w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c19w, playercamera))
            {

                buletarget_czn19w.enabled = false;
                bullet.transform.LookAt(buletarget_czn19w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn19w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn19w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
            else if (IsVisibleFrom(c20w, playercamera))
            {

                // c20w is the last entry. When it also fails, the method ends with the bullet,
                // muzzle copy and smoke spawned but no target disabled and maincamera1 left as it
                // was.
                buletarget_czn20w.enabled = false;
                bullet.transform.LookAt(buletarget_czn20w.transform);
                if (bullet)
                {
                    Vector3 targetPostition = new Vector3(buletarget_czn20w.transform.position.x,
                                                    this.transform.position.y,
                                                    buletarget_czn20w.transform.position.z);
                    maincamera1.transform.LookAt(targetPostition);
                }
            }
        }
        else
        {
            // Reached only when dis_fire is not 1. The bullet, muzzle copy and smoke are still
            // spawned above and pistol_run_firing is still set, but no target is chosen. These
            // calls act on maincamera1's Animation, not on the player component that received
            // sam_pistol at the top.
            maincamera1.GetComponent<Animation>().CrossFade("sam_idle");
            // CrossFade above starts fading sam_idle in. Calling Stop with a clip name halts that
            // one clip at once, so sam_pistolRUN drops out of the blend instead of fading out.
            maincamera1.GetComponent<Animation>().Stop("sam_pistolRUN");
            // Stopping sam_pistol here affects maincamera1's Animation only. The CrossFade into
            // sam_pistol at the top of the method went to player's component and is not touched by
            // this call.
            maincamera1.GetComponent<Animation>().Stop("sam_pistol");
        }

    }

   
}
