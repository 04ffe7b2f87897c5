/*
 * Turns a collision with an object tagged ENEMY, PlayerCar, tank or sam_bike into a scripted death
 * for the character it is attached to. Each tag branch of OnCollisionEnter runs the same sequence:
 * the hit sound from the BGSound on ForSound, the maleDeath coroutine, then MaleTakeDamage with
 * the whole remaining health, which leaves it at 0. The branch's own <= 0 block then counts the
 * kill, disables the movement script chosen by the object's name, removes the colliders, pays 100
 * into the stored Total_Money, spawns blood_Dust and removes the object. MaleTakeDamage called
 * with any smaller amount runs its own, separate death path.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles hits on a female pedestrian from enemies, the player car, tanks and bikes. Such a hit
/// takes all of MaleHealth and kills, and MaleTakeDamage keeps health within 0 to 100.
/// </summary>
public class GirlFightControl : MonoBehaviour {

	public float MaleHealth;
	public bool IsFight = true;
	string male;
	string MyName;
	bool CarInAir;
	public static int firetrue;
	public GameObject money;
	public float MaxDist = 60.0f;
	public float MinDist = 50.0f;
	public float MoveSpeed = 4.0f;
	public Renderer R1;
	public Camera maincamera;
	public Camera secondcamera;
    // Use this for initialization
	void Start () {
	
	}
    // Update is called once per frame
    void Update() {

    }
    /// <summary>
    /// Builds the camera's six frustum planes and tests the renderer's world-space bounding box
    /// against them. It returns true when the box is inside or crosses the view volume, even if the
    /// mesh itself is hidden behind other geometry.
    /// </summary>
    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] frustumPlanes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(frustumPlanes, renderer.bounds);
    }
    public void OnCollisionEnter(Collision col) {
        // Tags are compared as exact strings, so a collider with any other tag leaves the
        // character untouched. The four branches differ only in when the walk clip is stopped and
        // in the order of the last spawn and the delayed destroy.
        if (col.gameObject.tag == "ENEMY")
        {
            // ForSound is looked up by name on every hit, so the scene needs an object with that
            // name carrying a BGSound component.
            GameObject sound = GameObject.Find("ForSound"); //for sound
            BGSound Bg = sound.GetComponent<BGSound>();  //for sound
            Bg.GirlHitPlay();           //for sound
            // StartCoroutine runs maleDeath at once up to its first yield, so the death cross-fade
            // starts here, before damage is applied. MaleTakeDamage's Play then replaces it with
            // the reaction clip until the death clip is cross-faded in again below.
            StartCoroutine("maleDeath");
            // Passing MaleHealth as the damage subtracts the health from itself: 40 becomes 40 -
            // 40 = 0, so the check below holds for any finite starting value.
            MaleTakeDamage(MaleHealth);
            if (MaleHealth <= 0)
            {
                // gamehandle.citizen_kill is a static counter, so every dying character adds to
                // one total, shared with MaleFightControl's deaths.
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("woman2_death");
                // Names must match exactly: these eleven copies move with WanderMale, and any
                // other name, such as citizen30 (12), is taken to carry CharacterWalking.
                // Whichever component is chosen has to be on this object, because its enabled flag
                // is cleared straight away.
                if (transform.name == "citizen30 (1)" || transform.name == "citizen30 (2)" ||
                     transform.name == "citizen30 (3)" || transform.name == "citizen30 (4)" ||
                     transform.name == "citizen30 (5)" || transform.name == "citizen30 (6)" ||
                     transform.name == "citizen30 (7)" || transform.name == "citizen30 (8)" ||
                     transform.name == "citizen30 (9)" || transform.name == "citizen30 (10)" ||
                     transform.name == "citizen30 (11)")
                {
                    Debug.Log("wander");

                    // Looking the script up by its type name gives a plain Component, which is
                    // cast back to WanderMale before its enabled flag is cleared.
                    WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                    wander.enabled = false;
                }
                else
                {
                    Debug.Log("chacrcter");
                    CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                    character.enabled = false;
                }

                // Stopping the walk state after the cross-fade has begun ends it at once instead
                // of letting it fade out.
                GetComponent<Animation>().Stop("woman2_walk");
                // CharacterController and SphereCollider are the body's colliders. Removing them
                // stops the body from taking further contacts, and Destroy only takes effect at the
                // end of the frame.
                Destroy(GetComponent<CharacterController>());
                Destroy(GetComponent<SphereCollider>());
                // Total_Money is a persisted PlayerPrefs integer that is read, raised and written
                // back; a missing key reads as 0, so the first kill stores 100.
                PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
                // Removal waits 3 seconds, so the body stays in the scene while the death clip
                // plays.
                Destroy(gameObject, 3);
                // blood_Dust is loaded from a Resources folder and spawned unparented at the
                // body's current position and rotation, so it is not removed along with the body.
                Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
            }
        }
        else if (col.gameObject.tag == "PlayerCar")
        {
            GameObject sound = GameObject.Find("ForSound"); //for sound
            BGSound Bg = sound.GetComponent<BGSound>();  //for sound
            Bg.GirlHitPlay();           //for sound
            StartCoroutine("maleDeath");
            MaleTakeDamage(MaleHealth);
            if (MaleHealth <= 0)
            {
                GetComponent<Animation>().Stop("woman2_walk");
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("woman2_death");
                if (transform.name == "citizen30 (1)" || transform.name == "citizen30 (2)" ||
                     transform.name == "citizen30 (3)" || transform.name == "citizen30 (4)" ||
                     transform.name == "citizen30 (5)" || transform.name == "citizen30 (6)" ||
                     transform.name == "citizen30 (7)" || transform.name == "citizen30 (8)" ||
                     transform.name == "citizen30 (9)" || transform.name == "citizen30 (10)" ||
                     transform.name == "citizen30 (11)")
                {
                    Debug.Log("wander");

                    WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                    wander.enabled = false;
                }
                else
                {
                    Debug.Log("chacrcter");
                    CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                    character.enabled = false;
                }
                Destroy(GetComponent<CharacterController>());
                Destroy(GetComponent<SphereCollider>());
                PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
                Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
                Destroy(gameObject, 3);

            }
        }
        else if (col.gameObject.tag == "tank")
        {
            GameObject sound = GameObject.Find("ForSound"); //for sound
            BGSound Bg = sound.GetComponent<BGSound>();  //for sound
            Bg.GirlHitPlay();           //for sound
            StartCoroutine("maleDeath");
            MaleTakeDamage(MaleHealth);
            if (MaleHealth <= 0)
            {
                GetComponent<Animation>().Stop("woman2_walk");
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("woman2_death");
                if (transform.name == "citizen30 (1)" || transform.name == "citizen30 (2)" ||
                     transform.name == "citizen30 (3)" || transform.name == "citizen30 (4)" ||
                     transform.name == "citizen30 (5)" || transform.name == "citizen30 (6)" ||
                     transform.name == "citizen30 (7)" || transform.name == "citizen30 (8)" ||
                     transform.name == "citizen30 (9)" || transform.name == "citizen30 (10)" ||
                     transform.name == "citizen30 (11)")
                {
                    Debug.Log("wander");

                    WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                    wander.enabled = false;

                }
                else
                {
                    Debug.Log("chacrcter");
                    CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                    character.enabled = false;
                }
                Destroy(GetComponent<CharacterController>());
                Destroy(GetComponent<SphereCollider>());
                PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
                Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
                Destroy(gameObject, 3);
            }
        }
        else if (col.gameObject.tag == "sam_bike")
        {
            GameObject sound = GameObject.Find("ForSound"); //for sound
            BGSound Bg = sound.GetComponent<BGSound>();  //for sound
            Bg.GirlHitPlay();           //for sound
            StartCoroutine("maleDeath");
            MaleTakeDamage(MaleHealth);
            if (MaleHealth <= 0)
            {
                GetComponent<Animation>().Stop("woman2_walk");
                gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
                GetComponent<Animation>().CrossFade("woman2_death");
                if (transform.name == "citizen30 (1)" || transform.name == "citizen30 (2)" ||
                     transform.name == "citizen30 (3)" || transform.name == "citizen30 (4)" ||
                     transform.name == "citizen30 (5)" || transform.name == "citizen30 (6)" ||
                     transform.name == "citizen30 (7)" || transform.name == "citizen30 (8)" ||
                     transform.name == "citizen30 (9)" || transform.name == "citizen30 (10)" ||
                     transform.name == "citizen30 (11)")
                {
                    Debug.Log("wander");

                    WanderMale wander = (WanderMale)gameObject.GetComponent("WanderMale");
                    wander.enabled = false;
                }
                else
                {
                    Debug.Log("chacrcter");
                    CharacterWalking character = (CharacterWalking)gameObject.GetComponent("CharacterWalking");
                    character.enabled = false;
                }
                Destroy(GetComponent<CharacterController>());
                Destroy(GetComponent<SphereCollider>());
                PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
                Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
                Destroy(gameObject, 3);
            }
        }
	}

	/// <summary>
	/// Cross-fades to woman2_death and then waits 6 seconds with nothing after the wait, so the
	/// clip change is its only effect.
	/// </summary>
	IEnumerator maleDeath () {

		GetComponent<Animation>().CrossFade("woman2_death");
		yield return new WaitForSeconds (6);
	}
	public void MaleTakeDamage(float amount) {
      // Play stops the other clips on the same layer and starts woman_reation at once, so the
      // death cross-fade begun just before it is cut off here.
      GetComponent<Animation>().Play("woman_reation");

        // A collision takes all the health left, which leaves 0, not below 0: that death is
        // handled by the caller's <= 0 check. Other hits that take health below 0 are clamped to
        // 0 and take this branch.
        MaleHealth -= amount;
		if (MaleHealth < 0) {
			MaleHealth = 0;
			// This death path does not disable WanderMale or CharacterWalking, and it spawns a
			// money pickup as well as blood_Dust.
			GetComponent<Animation>().CrossFade("woman2_death");
			GetComponent<Animation>().Stop("woman2_walk");
			Destroy(GetComponent<CharacterController>());
			Destroy(GetComponent<SphereCollider>());           
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
            Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
            Instantiate(Resources.Load("money"), transform.position, transform.rotation);
            gamehandle.citizen_kill = gamehandle.citizen_kill + 1;
            // Here the body is removed after 5 seconds, against 3 in the collision path.
            Destroy (gameObject, 5);
		}
		else if (MaleHealth > 100) {
			MaleHealth = 100;
		}
	}
}
