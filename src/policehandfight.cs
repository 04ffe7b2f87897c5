/*
 * When an object tagged "Player" enters this trigger, the player model plays its hit reaction and
 * a blood effect spawns at this object's position. The player's PlayerDamage component then takes
 * 10 damage.
 */
using UnityEngine;

public class policehandfight : MonoBehaviour
{
    private GameObject tempplayer;

    private GameObject tempmale;

    private void Start()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            tempmale = col.gameObject;
            // The animation sits on the child "mainPlayer/GameObject" and the damage component on
            // "mainPlayer". Both are looked up by name on each hit.
            GameObject playerModel = GameObject.Find("mainPlayer/GameObject");
            GameObject player = GameObject.Find("mainPlayer");
            PlayerDamage guy = (PlayerDamage)player.GetComponent(typeof(PlayerDamage));
            playerModel.GetComponent<Animation>().CrossFade("sam_reaction");
            Instantiate(Resources.Load("blood_Dust"), transform.position, transform.rotation);
            guy.TakeDamage(10f);
        }
    }
}
