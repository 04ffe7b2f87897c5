/*
 * Turns a collision with an object tagged ENEMY, PlayerCar, sam_bike or tank into a scripted death
 * for the character it is attached to. Each branch plays the male hit sound, starts maleDeath and
 * passes the whole remaining MaleHealth to MaleTakeDamage, which leaves it at 0. The branch then
 * counts the kill, stops both male walk clips, disables the movement script chosen by name,
 * removes the capsule collider and CharacterController, spawns a money pickup and removes the
 * object after 3 seconds. InAirAnim raises a short airborne flag and then snaps the rotation
 * upright.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles hits on a male pedestrian from enemies, the player car, bikes and tanks. Such a hit
/// takes all of MaleHealth and kills, and MaleTakeDamage keeps health within 0 to 100.
/// </summary>
public class MaleFightControl : MonoBehaviour {

	public float MaleHealth;
	public bool IsFight = true;
	string male;
	string MyName;
	bool CarInAir;
	public Renderer R1;
	public GameObject money;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}
    /// <summary>
    /// Returns true when the renderer's world-space bounding box lies inside or crosses the
    /// camera's six frustum planes; geometry hidden behind other objects still counts as visible.
    /// </summary>
    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] frustumPlanes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(frustumPlanes, renderer.bounds);
    }
    /// <summary>
    /// Sets CarInAir and starts a timer that clears it half a second later. Calling again within
    /// that time starts a second timer, and each timer resets the flag and the rotation when it
    /// ends.
    /// </summary>
    public void InAirAnim() {
		CarInAir = true;
		StartCoroutine(CarInAirAnimStop());
	}

	IEnumerator CarInAirAnimStop () {
		yield return new WaitForSeconds (.5f);
		CarInAir = false;
		// Quaternion.Euler(0, 0, 0) is the identity, so the world rotation is reset to upright and
		// facing +Z, discarding any tilt or heading gained in the meantime.
		transform.rotation = Quaternion.Euler (0, 0, 0);
	}

	public void OnCollisionEnter(Collision col) {
        	// Only these four tags react, and the four branches run identical steps.
        	if (col.gameObject.tag == "ENEMY") {
              
                GameObject sound = GameObject.Find("ForSound"); //for sound
                BGSound Bg = sound.GetComponent<BGSound>();  //for sound
                // ForSound must exist in the scene with a BGSound component, since it is looked up
                // by name on every hit.
                Bg.ManHitPlay();           //for sound
				StartCoroutine("maleDeath");
				// Damage equal to the current health leaves exactly 0, for example 75 - 75 = 0, so
				// the <= 0 block below runs for any finite health.
				MaleTakeDamage(MaleHealth);
				if (MaleHealth <= 0) {
                // This is the same static kill counter that GirlFightControl raises.
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("male2_3_death");
                GetComponent<Animation>().Stop("male2_walk");
                // Both male walk clips are stopped, so the death clip is left playing whichever of
                // them was active.
                GetComponent<Animation>().Stop("male3_walk");
                // Exact names: citizen27 (1) and citizen29 (1) to (8) move with WanderMale, and
                // every other name is taken to carry CharacterWalking, whose enabled flag is
                // cleared at once.
                if (transform.name == "citizen27 (1)" || transform.name == "citizen29 (1)"||
                     transform.name== "citizen29 (2)"|| transform.name== "citizen29 (3)"||
                     transform.name== "citizen29 (4)"|| transform.name== "citizen29 (5)"||
                     transform.name== "citizen29 (6)"|| transform.name== "citizen29 (7)"||
                     transform.name == "citizen29 (8)")
                    {
                        WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                        wander.enabled = false;
                    }
                    else
                    {
                        CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                        character.enabled = false;
                    }
                // Here the CapsuleCollider is removed, while MaleTakeDamage's own death path
                // removes a SphereCollider instead; Destroy on a component takes effect at the end
                // of the frame.
                Destroy (GetComponent<CapsuleCollider>());
				Destroy (GetComponent<CharacterController>());
                // This path spawns the money pickup from Resources but, unlike the girl's
                // collision path, does not add to the stored Total_Money.
                Instantiate (Resources.Load("money"), transform.position, transform.rotation);
                // The body stays 3 seconds while the death clip plays, then is removed.
                Destroy (gameObject, 3);
					}
          		}
		else if (col.gameObject.tag == "PlayerCar") {

                GameObject sound = GameObject.Find("ForSound"); //for sound
                BGSound Bg = sound.GetComponent<BGSound>();  //for sound
                Bg.ManHitPlay();           //for sound
				StartCoroutine("maleDeath");
				MaleTakeDamage(MaleHealth);
			if (MaleHealth <= 0) {
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("male2_3_death");
                GetComponent<Animation>().Stop("male2_walk");
                GetComponent<Animation>().Stop("male3_walk");
                if (transform.name == "citizen27 (1)" || transform.name == "citizen29 (1)"||
                     transform.name== "citizen29 (2)"|| transform.name== "citizen29 (3)"||
                     transform.name== "citizen29 (4)"|| transform.name== "citizen29 (5)"||
                     transform.name== "citizen29 (6)"|| transform.name== "citizen29 (7)"||
                     transform.name == "citizen29 (8)")
                    {
                        WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                        wander.enabled = false;
                    }
                    else
                    {
                        CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                        character.enabled = false;
                    }
                Destroy (GetComponent<CapsuleCollider>());
				Destroy (GetComponent<CharacterController>());
                Instantiate (Resources.Load("money"), transform.position, transform.rotation);
                Destroy (gameObject, 3);
					}
		}
        else if (col.gameObject.tag == "sam_bike")
        {
            GameObject sound = GameObject.Find("ForSound"); //for sound
            BGSound Bg = sound.GetComponent<BGSound>();  //for sound
            Bg.ManHitPlay();           //for sound
            StartCoroutine("maleDeath");
                MaleTakeDamage(MaleHealth);
                if (MaleHealth <= 0) {
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("male2_3_death");
                GetComponent<Animation>().Stop("male2_walk");
                GetComponent<Animation>().Stop("male3_walk");
                if (transform.name == "citizen27 (1)" || transform.name == "citizen29 (1)"||
                     transform.name== "citizen29 (2)"|| transform.name== "citizen29 (3)"||
                     transform.name== "citizen29 (4)"|| transform.name== "citizen29 (5)"||
                     transform.name== "citizen29 (6)"|| transform.name== "citizen29 (7)"||
                     transform.name == "citizen29 (8)")
                    {
                        WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                        wander.enabled = false;
                    }
                    else
                    {
                        CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                        character.enabled = false;
                    }
                Destroy (GetComponent<CapsuleCollider>());
				Destroy (GetComponent<CharacterController>());
                Instantiate (Resources.Load("money"), transform.position, transform.rotation);
                Destroy (gameObject, 3);
					}
		}
		else if (col.gameObject.tag == "tank") {

                GameObject sound = GameObject.Find("ForSound"); //for sound
                BGSound Bg = sound.GetComponent<BGSound>();  //for sound
                Bg.ManHitPlay();            //for sound
                StartCoroutine("maleDeath");
				MaleTakeDamage(MaleHealth);
			if (MaleHealth <= 0) {
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("male2_3_death");
                GetComponent<Animation>().Stop("male2_walk");
                GetComponent<Animation>().Stop("male3_walk");
                if (transform.name == "citizen27 (1)"|| transform.name== "citizen29 (1)"||
                     transform.name== "citizen29 (2)"|| transform.name== "citizen29 (3)"||
                     transform.name== "citizen29 (4)"|| transform.name== "citizen29 (5)"||
                     transform.name== "citizen29 (6)"|| transform.name== "citizen29 (7)"||
                     transform.name == "citizen29 (8)")
                {
                        WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                        wander.enabled = false;
                    }
                    else
                    {
                        CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                        character.enabled = false;
                    }
                Destroy (GetComponent<CapsuleCollider>());
				Destroy (GetComponent<CharacterController>());
                Instantiate (Resources.Load("money"), transform.position, transform.rotation);
                Destroy (gameObject, 3);
					}
				
			}
		}
    /// <summary>
    /// Only cross-fades to male2_3_death, which starts at once when StartCoroutine runs it; the 7
    /// second wait has nothing after it.
    /// </summary>
    IEnumerator maleDeath () {
		GetComponent<Animation>().CrossFade("male2_3_death");
		yield return new WaitForSeconds (7);
	}
	public void MaleTakeDamage(float amount) {
      // Unlike the girl's Play, this cross-fades into bag_reaction, so the clips already playing
      // fade out rather than stop at once.
      GetComponent<Animation>().CrossFade("bag_reaction");

        // A collision takes all the health left, which leaves 0, not below 0: that death is
        // handled by the caller's <= 0 check. Other hits that take health below 0 are clamped to
        // 0 and take this branch.
        MaleHealth -= amount;
		if (MaleHealth < 0) {
			MaleHealth = 0;
			// This death path leaves the movement scripts enabled, removes the SphereCollider and
			// CharacterController, pays 100 into Total_Money and removes the body after 5 seconds.
			// The payout comes after the delayed destroy, which is fine because the object lives
			// until then.
			GetComponent<Animation>().CrossFade("male2_3_death");

			Destroy(GetComponent<CharacterController>());
			Destroy(GetComponent<SphereCollider>());
			Debug.Log("money");
			Instantiate (Resources.Load("money"), transform.position, transform.rotation);
			gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
			
			
            Destroy (gameObject, 5);
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
           
        }
		else if (MaleHealth > 100) {
			MaleHealth = 100;
		}
	}
	}
