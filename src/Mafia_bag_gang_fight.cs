/*
 * Runs one fighting gang member's health, hit reactions and death. Start hides the Canvas on every
 * "mafia_fight" object. A Player collision shows the Canvas on the "mafiatrigger" object and deals
 * 30 damage. It also removes the colliding object after 2 s and hides the trigger canvases after 5
 * s. An ENEMY collision plays a reaction, spawns blood and turns off the trigger's sphere collider
 * for 20 s. Health below zero is counted in policeTakeDamage, then finished by Update on the next
 * frame with the payout.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class mafia_bag_gang_fight : MonoBehaviour
{
    /// <summary>
    /// Its size is health divided by 100, so 70 health shows as 0.7.
    /// </summary>
    public Scrollbar maleHealthBar;
    public Canvas maleHealthcanvas;
    private string mafia1;
    private string MyName;
    /// <summary>
    /// Starts at 100 and is capped at 100 whenever damage leaves it above that.
    /// </summary>
    public float policeHealth = 100f;
    public bool IsFight = true;
    private bool CarInAir;
    /// <summary>
    /// Static, so every instance adds to the same count of members brought below zero.
    /// </summary>
    public static int lvl18_mafia_count;

    private void Start()
    {
        foreach (GameObject mafia in GameObject.FindGameObjectsWithTag("mafia_fight"))
        {
            if (mafia)
            {
                Canvas canvasmafia = mafia.GetComponent<Canvas>();
                if (canvasmafia)
                {
                    canvasmafia.enabled = false;
                }
            }
        }
    }

    private void Update()
    {
        // Setting health to 3 right after stops this branch from running again next frame, and
        // IsFight false keeps later hits off the dead member, so the payout of 200 and the kill
        // count happen once.
        if (policeHealth <= 0f)
        {
            IsFight = false;
            // FindWithTag returns a single object, so only that one trigger's collider is turned
            // off.
            GameObject mafia = GameObject.FindWithTag("mafiatrigger");
            mafia.GetComponent<SphereCollider>().enabled = false;
            GetComponent<Animation>().Play("sam_death");
            Destroy(GetComponent<CharacterController>());
            policeHealth = 3f;
            gamehandle.citizen_kill++;
            // Adds 200 to the saved money total on top of the "money" object that policeTakeDamage
            // spawns.
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 200);
            Destroy(GetComponent<CharacterController>());
            Destroy(gameObject, 3f);
        }
    }

    /// <summary>
    /// Tags choose the branch. A "Player" object counts as the attacker and is itself destroyed,
    /// while "ENEMY" only makes this member stop and react.
    /// </summary>
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            GetComponent<Animation>().CrossFade("sam_death");
            GameObject mafia = GameObject.FindWithTag("mafiatrigger");
            Canvas canvastrigger = mafia.gameObject.GetComponent<Canvas>();
            canvastrigger.enabled = true;
            // Four player hits from full health run 70, 40, 10, then -20. The last one increments
            // the count and sets health to 0, and Update then pays out.
            policeTakeDamage(30);
            Destroy(GetComponent<CharacterController>());
            Destroy(col.gameObject, 2f);
            StartCoroutine(DisableCanas(col.gameObject));
        }
        else
        {
            if (col.gameObject.tag == "ENEMY")
            {
                Debug.Log("collision enter");
                GameObject mafia = GameObject.FindWithTag("mafiatrigger");
                mafia.GetComponent<SphereCollider>().enabled = false;
                string bodyname = "Male_Character/" + gameObject.name;
                GameObject mafia1 = gameObject;
                mafia1.gameObject.GetComponent<Animation>().Stop("sam_run");
                mafia1.gameObject.GetComponent<Animation>().Play("sam_idle");
                GetComponent<Animation>().CrossFade("sam_reaction");
                Instantiate(Resources.Load("BLOODY"), transform.position, transform.rotation);
                // Started by name. It reopens the trigger collider after 20 s, and overlapping
                // hits each start their own timer.
                StartCoroutine("mafiarun");
            }
        }
    }

    private IEnumerator mafiarun()
    {
        yield return new WaitForSeconds(20f);
        GameObject mafia = GameObject.FindWithTag("mafiatrigger");
        mafia.GetComponent<SphereCollider>().enabled = true;
    }

    private IEnumerator DisableCanas(GameObject tempG)
    {
        yield return new WaitForSeconds(5f);
        // Hides the Canvas on every "mafiatrigger" object, not only the one shown in
        // OnCollisionEnter.
        foreach (GameObject mafia in GameObject.FindGameObjectsWithTag("mafiatrigger"))
        {
            if (mafia)
            {
                Canvas canvasmafia = mafia.gameObject.GetComponent<Canvas>();
                if (canvasmafia)
                {
                    canvasmafia.enabled = false;
                }
            }
        }
    }

    public void policeTakeDamage(float amount)
    {
        // IsFight becomes false in Update once health reaches zero, so later hits change nothing.
        if (!IsFight) return;
        policeHealth -= amount;
        maleHealthBar.size = policeHealth / 100f;
        GetComponent<Animation>().CrossFade("sam_reaction");
        if (policeHealth < 0f)
        {
            lvl18_mafia_count++;
            Instantiate(Resources.Load("money"), transform.position, transform.rotation);
            Debug.Log(lvl18_mafia_count);
            // Reset to 0 so that Update's "<= 0" check runs the death branch next frame. The reset
            // also keeps a negative fraction off the health bar after this point.
            policeHealth = 0f;
            Destroy(GetComponent<CharacterController>());
            GetComponent<Animation>().Play("sam_death");
            Destroy(gameObject, 3f);
        }
        else
        {
            if (policeHealth > 100f)
            {
                policeHealth = 100f;
            }
        }
    }
}
