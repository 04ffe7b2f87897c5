/*
 * Resolves a helicopter bullet's collisions by the tag of the object hit: it plays reaction or
 * death clips, applies damage through that object's fight script, plays hit sounds through the
 * ForSound object and, in most branches, destroys the bullet. Several branches look up scene
 * objects by name or path (the FireBullet spawner, MapCamera, ForSound), so those objects must
 * exist. Citizens and police that are hit are turned to face the transform found in Start.
 */
using UnityEngine;

public class Heli_bullet : MonoBehaviour {
	private string MyName;
	private string girlname;
	private string policename;
	private string zombie;
	private string mafiacanvas;
	private string policecanvas;
	private string girlcanvas;
	private string zombiecanvas;
	GameObject tempgirl;
	GameObject tempmale;
	Transform mainplayerlooket;

	// Use this for initialization
	void Start () {
		// Found once so each hit can turn the victim toward the helicopter without searching the
		// scene again.
		mainplayerlooket = GameObject.Find("HelicopterModel").transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the first matching tag runs; dust and any unlisted tag just remove the bullet, while
	/// lvl17_czn leaves it in place.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "girl_citizen") {
			GirlFightControl GFCscript = col.gameObject.GetComponent<GirlFightControl>();
			GFCscript.StartCoroutine("maleDeath");
			col.gameObject.GetComponent<Animation>().CrossFade("woman2_death");
			CharacterWalking chwalkscript =col.gameObject.GetComponent<CharacterWalking>();
			chwalkscript.enabled = false;
			col.gameObject.transform.LookAt(mainplayerlooket);
			GFCscript.MaleTakeDamage(30);
			// PlayerPrefs keeps the value across sessions, and GetInt returns 0 for an unset key,
			// so the first girl hit stores 100.
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 100);
						Destroy (this.gameObject);
		} else if(col.gameObject.tag == "mafia_fight"){
			mafia_bag_gang_fight mafbagscript = col.gameObject.GetComponent<mafia_bag_gang_fight>();
			col.gameObject.GetComponent<Animation>().CrossFade("sam_reaction");
			mafbagscript.policeTakeDamage(35);
			GameObject tempF = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet tempFB = tempF.GetComponent<FireBullet> ();
			tempFB.reatarget_mafia1.enabled = true;
			// Destroy takes effect at the end of the frame, so the sound and health check below
			// still run.
			Destroy(this.gameObject);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.ManHitPlay();
			// Health in the range (−50, 0] selects the death case; setting it to 1000 below moves
			// it out of that range, so this check does not restart the death clip.
			if (mafbagscript.policeHealth <= 0 && mafbagscript.policeHealth > -50) {
				col.gameObject.GetComponent<Animation> ().CrossFade ("sam_death");
				Destroy (col.gameObject.GetComponent<CharacterController> ());
				Destroy (col.gameObject.GetComponent<SphereCollider> ());
				mafbagscript.policeHealth = 1000;
				col.gameObject.GetComponent<Animation> ().Stop ("sam_run");
			}
		}else if (col.gameObject.tag == "male_citizen") {
			MaleFightControl maleFCscript = col.gameObject.GetComponent<MaleFightControl>();
			col.gameObject.GetComponent<Animation>().CrossFade("bag_reaction");
			CharacterWalking chwalkscript =col.gameObject.GetComponent<CharacterWalking>();
			chwalkscript.enabled = false;
			col.gameObject.transform.LookAt(mainplayerlooket);
			GameObject tempF = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet tempFB = tempF.GetComponent<FireBullet> ();
			tempFB.redtarget_czn1.enabled = true;
			maleFCscript.MaleTakeDamage(30);
			// dis_fire is static on FireBullet, so resetting it changes the shared firing state,
			// not one spawner's.
			FireBullet.dis_fire =0;
			Destroy (this.gameObject);
		}else if (col.gameObject.tag == "policeman") {
			Debug.Log("police");
			policefight polscript = col.gameObject.GetComponent<policefight>();
			col.gameObject.GetComponent<Animation>().CrossFade("police_reaction");
			col.gameObject.GetComponent<Animation>().Stop("police_firing");
			col.transform.LookAt (mainplayerlooket);
			GameObject tempF = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet tempFB = tempF.GetComponent<FireBullet> ();
			polscript.mafiaTakeDamage(35);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.ManHitPlay();
			FireBullet.dis_fire =0;
			Destroy (this.gameObject);
		}else if(col.gameObject.tag== "lvl17_czn"){
			GameObject target4 = GameObject.Find ("MapCamera");
			gamehandle tempscript4 = target4.GetComponent<gamehandle> ();
			tempscript4.levelcompoletedCANVAS.enabled = true;
			tempscript4.badIMG.enabled =true;
			Timer tempscript2 =target4.GetComponent<Timer> ();
			tempscript2.lvl_homeBT.enabled = true;
			tempscript2.lvl_continueBT.enabled = false;
			// At timeScale 0, physics steps and WaitForSeconds timers stop advancing.
			Time.timeScale = 0;
		}else if(col.gameObject.tag=="dust"){
			Destroy (this.gameObject);
		}else{
			Destroy(this.gameObject);
		}
	}
}
