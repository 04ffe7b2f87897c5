/*
 * Moves this trigger's parent toward whatever tagged object stays inside the trigger, then punches
 * once it is close. For a "Player" collider it walks at 2.2 units per second toward one of the
 * mainPlayer cubes chosen in Start. For an "ENEMY" collider it walks at 1.5 toward that collider.
 * Within 0.6 units it stops running and starts wait_punch. The check and FireTime fields carry the
 * chase and punch state across trigger callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class PoliceShootTrigger : MonoBehaviour
{
    string policechar;
    /// <summary>
    /// True while the parent should keep moving. It is cleared inside 0.6 units and set again
    /// beyond that distance.
    /// </summary>
    [HideInInspector] bool check;
    [HideInInspector] Vector3 temppolice;
    /// <summary>
    /// Holds 1 while wait_punch runs and 0 otherwise, so only one punch runs at a time.
    /// </summary>
    [HideInInspector] int FireTime = 0;
    GameObject c1;
    GameObject c2;
    GameObject c3;
    GameObject c4;
    Transform target;
    public int Who;
    public string[] punchKicks;
    void Start()
    {
        c1 = GameObject.Find("/mainPlayer/Cube_1");
		c2 = GameObject.Find("/mainPlayer/Cube_2");
		c3 = GameObject.Find("/mainPlayer/Cube_3");
		c4 = GameObject.Find("/mainPlayer/Cube_4");
        int a = Random.Range(1, 5);
        // Who values 1 to 3 pick Cube_1 to Cube_3; any other value, including 0, falls through to
        // Cube_4.
        if (Who == 1)
            target = c1.transform;
        else if (Who == 2)
            target = c2.transform;
        else if (Who == 3)
            target = c3.transform;
        else
            target = c4.transform;
    


     }

    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            check = true;
        }
    }
    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            // In the Player case the parent heads for the chosen cube, but the distance check
            // below is measured to the collider itself.
            temppolice = target.transform.position;
            GameObject mafia1 = transform.parent.gameObject;
           
           

            if (check)
            {
                mafia1.transform.Translate(Vector3.forward * 2.2f * Time.deltaTime);
                Vector3 tr = temppolice;
                // Flattening y to the parent's own height keeps LookAt from tilting it up or down.
                tr.y = mafia1.transform.position.y;
                mafia1.transform.LookAt(tr);
                mafia1.gameObject.GetComponent<Animation>().CrossFade("sam_run");
            }
            float distance1 = Vector3.Distance(col.transform.position, mafia1.transform.position);
            // A distance of exactly 0.6 matches neither branch, so check keeps its previous value.
            if (distance1 < 0.6f)
            {
                check = false;
                if (FireTime == 0)
                {
                    // The coroutine sets FireTime to 1 before its first yield, so later frames in
                    // range skip this until it finishes.
                    StartCoroutine("wait_punch");
                     mafia1.transform.gameObject.GetComponent<Animation>().Stop("sam_run");
                }
            }
            else if (distance1 > 0.6f)
            {
                check = true;
               
            }
        }
        else if (col.gameObject.tag == "ENEMY")
        {
            temppolice = col.transform.position;
            GameObject mafia1 = transform.parent.gameObject;

            if (check)
            {
                mafia1.transform.Translate(Vector3.forward * 1.5f * Time.deltaTime);
                Vector3 tr = temppolice;
                tr.y = mafia1.transform.position.y;
                mafia1.transform.LookAt(tr);
                mafia1.gameObject.GetComponent<Animation>().CrossFade("sam_run");
            }
            float distance1 = Vector3.Distance(col.transform.position, mafia1.transform.position);
            if (distance1 < 0.6f)
            {
                check = false;
                if (FireTime == 0)
                {
                    StartCoroutine("wait_punch");
                    mafia1.transform.gameObject.GetComponent<Animation>().Stop("sam_run");
                }
            }
            else if (distance1 > 0.6f)
            {
                check = true;
               
            }
        }
    }
    public void OnTriggerExit(Collider col)
    {
        // Only a Player leaving resets the animation; an ENEMY leaving keeps whatever clip was
        // last playing.
        if (col.gameObject.tag == "Player")
        {
            GameObject mafia = transform.parent.gameObject;
            mafia.GetComponent<Animation>().Stop("sam_run");
            mafia.GetComponent<Animation>().Play("sam_idle");
        }
    }
    IEnumerator wait_punch()
    {
        FireTime = 1;
        GameObject mafia=transform.parent.gameObject;
        mafia.gameObject.GetComponent<Animation>().Play("sam_punch");
        // Speed 0.8 slows the clip, but the 3-second wait below is fixed and does not follow the
        // clip's length.
        mafia.gameObject.GetComponent<Animation>()["sam_punch"].speed = 0.8f;

        
       
        yield return new WaitForSeconds(3);
        mafia.gameObject.GetComponent<Animation>().Stop("sam_punch");

        // Clearing FireTime allows the next punch once the parent is again within range.
        FireTime = 0;
    }
}
