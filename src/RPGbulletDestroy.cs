/*
 * Resolves a rocket's collisions: OnCollisionEnter branches on the hit object's tag (and, for
 * ENEMY, its name), deals 100 damage through the target's fight script, plays sounds through the
 * ForSound object, spawns blast prefabs loaded from Resources, adds to the persisted Total_Money
 * value and, in most branches, destroys the rocket. Start and the DisableCanas coroutine both hide
 * the canvas at /Male_Character/<name>/canvas for each mafia_fight object, the coroutine five
 * seconds after a mafia hit. The static car_count_lvl16 counts level-16 cars hit by every rocket.
 * A hit on lvl17_czn ends the level and pauses time.
 */
using UnityEngine;
using System.Collections;

public class RPGbulletDestroy : MonoBehaviour {
	private string MyName;
	private string girlname;
	private string policename;
	private string zombie;
	private string mafiacanvas;
	private string policecanvas;
	GameObject tempgirl;
	GameObject tempmale;
	/// <summary>
	/// Static, so one count is shared by every rocket and outlives each one; only the four
	/// lvl16_carbalst tags increment it, by one per car.
	/// </summary>
	public static int car_count_lvl16 =0;
	// Use this for initialization
	void Start () {
		 // GameObject.Find with a leading slash starts at the scene root, so Male_Character must
		 // be a root object; a missing canvas object or Canvas component is skipped.
		 foreach(GameObject go in GameObject.FindGameObjectsWithTag("mafia_fight"))
		{
			string canvaspath = "/Male_Character/"+go.name +"/canvas";
			GameObject mgo = GameObject.Find(canvaspath);
			if(mgo)
			{	
				Canvas cv = mgo.GetComponent<Canvas>();
				if(cv)
				{
					cv.enabled=false;
				}
			}
		}
	}

	/// <summary>
	/// Only the first matching tag runs. A tag no branch names, or an ENEMY whose name matches none
	/// of the six checks, leaves the rocket alive.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "mafia_fight") {
			mafia_bag_gang_fight mbgfscript =col.gameObject.GetComponent<mafia_bag_gang_fight>();
			// The coroutine runs on the lasting sound object, as this rocket is destroyed two lines
			// later.
			GameObject.Find("ForSound").GetComponent<BGSound>().StartCoroutine(DisableCanas(col.gameObject));
			// The health check below reads the value left after this call.
			mbgfscript.policeTakeDamage(100);
			Destroy (this.gameObject);
			// Destroy is deferred to the end of the frame, so the lines below still run on this
			// rocket.
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.ManHitPlay();
			if (mbgfscript.policeHealth <= 0) {
				// Idle and run are stopped so they cannot blend back over the death clip, and the
				// controller and sphere collider are removed so the body no longer moves or
				// collides through them.
				col.gameObject.GetComponent<Animation> ().CrossFade ("sam_death");
				col.gameObject.GetComponent<Animation> ().Stop ("sam_idle");
				col.gameObject.GetComponent<Animation> ().Stop ("sam_run");
				Destroy (col.gameObject.GetComponent<CharacterController> ());
				Destroy (col.gameObject.GetComponent<SphereCollider> ());
				// The blast appears at the rocket's position, not the target's.
				GameObject Bomb_Blast = (GameObject)Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
				// The 3-second delay lets sam_death play before the character is removed.
				Destroy (col.gameObject, 3f);
			}
		} else if(col.gameObject.tag=="girl_citizen"){
			Debug.Log("RPG TO death");
			GirlFightControl GFCscript = col.gameObject.GetComponent<GirlFightControl>();
			// maleDeath is started by its string name, so it must exist under exactly that name on
			// GirlFightControl.
			GFCscript.StartCoroutine("maleDeath");
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.GirlHitPlay();
			col.gameObject.GetComponent<Animation>().CrossFade("girl_death");
			col.gameObject.GetComponent<Animation>().Stop("woman_reation");
			col.gameObject.GetComponent<Animation>().Stop("woman2_idle");
			// Girls named citizen30 (1) to citizen30 (11) move with WanderMale; every other girl
			// citizen must carry CharacterWalking, because that GetComponent result is used
			// without a null check.
			if(col.gameObject.transform.name=="citizen30 (1)"||col.gameObject.transform.name=="citizen30 (2)"|| col.gameObject.transform.name=="citizen30 (3)"||
			   col.gameObject.transform.name == "citizen30 (4)" ||col.gameObject.transform.name=="citizen30 (5)"||col.gameObject.transform.name=="citizen30 (6)"||
			   col.gameObject.transform.name == "citizen30 (7)" ||col.gameObject.transform.name=="citizen30 (8)"||col.gameObject.transform.name=="citizen30 (9)"||
			   col.gameObject.transform.name == "citizen30 (10)" ||col.gameObject.transform.name=="citizen30 (11)"	)
			{
				Debug.Log("wander");
				WanderMale wnmscript =col.gameObject.GetComponent<WanderMale>();
				wnmscript.enabled = false;
			}
			else{
				Debug.Log("chacrcter");
				CharacterWalking chwalkscript =col.gameObject.GetComponent<CharacterWalking>();
				chwalkscript.enabled = false;
			}
			GFCscript.MaleTakeDamage(100);
			// With the controller and collider gone the body stays where it fell while the death
			// clip plays, and the object itself is removed 7 seconds later.
			Destroy (col.gameObject.GetComponent<CharacterController>());
			Destroy (col.gameObject.GetComponent<SphereCollider>());
			Destroy (col.gameObject,7f);
			// Each girl kill adds 100; with the key unset the first kill stores 100, a second one
			// 200.
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 100);
			GameObject Bomb_Blast = (GameObject)Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			Destroy(this.gameObject);
		}else if(col.gameObject.tag == "male_citizen"){
			MaleFightControl maleFCscript = col.gameObject.GetComponent<MaleFightControl>();
			maleFCscript.StartCoroutine("maleDeath");
			col.gameObject.GetComponent<Animation>().CrossFade("male2_3_death");
				col.gameObject.GetComponent<Animation>().Stop("bag_reaction");
			Destroy (col.gameObject.GetComponent<CharacterController>());
			Destroy (col.gameObject.GetComponent<SphereCollider>());
			// Same split as for girls: citizen27 (1) and citizen29 (1) to (8) use WanderMale,
			// every other male citizen CharacterWalking.
			if(col.gameObject.transform.name=="citizen27 (1)"||col.gameObject.transform.name=="citizen29 (1)"||col.gameObject.transform.name=="citizen29 (2)"||
			   col.gameObject.transform.name == "citizen29 (3)" ||col.gameObject.transform.name=="citizen29 (4)"||col.gameObject.transform.name=="citizen29 (5)"||
			   col.gameObject.transform.name == "citizen29 (6)" ||col.gameObject.transform.name=="citizen29 (7)"||col.gameObject.transform.name=="citizen29 (8)")
			{
				WanderMale wnmscript =col.gameObject.GetComponent<WanderMale>();
				wnmscript.enabled = false;
			}
			else{
				CharacterWalking chwalkscript =col.gameObject.GetComponent<CharacterWalking>();
				chwalkscript.enabled = false;
			}
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.ManHitPlay();
			maleFCscript.MaleTakeDamage(100);
			Destroy (col.gameObject,7f);
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 100);
			GameObject Bomb_Blast = (GameObject)Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			Destroy (this.gameObject);
		}else if(col.gameObject.tag=="lvl16_carbalst4"){
			// The four lvl16_carbalst branches differ only in the wreck prefab; each adds one to
			// the counter and 500 money, so four car hits take the counter from 0 to 4 and add
			// 2000.
			car_count_lvl16++;
			Debug.Log(car_count_lvl16);
			Destroy(col.gameObject);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.policesirenStop();
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
			// col.gameObject can still be read here because Destroy takes effect at the end of the
			// frame, so the wreck and blast spawn at the car's position and rotation.
			Instantiate (Resources.Load ("AI_Car_2Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Destroy(this.gameObject);
		}else if(col.gameObject.tag=="lvl16_carbalst2"){
			car_count_lvl16++;
			Debug.Log(car_count_lvl16);
			Destroy(col.gameObject);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.policesirenStop();
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
			Instantiate (Resources.Load ("AI_Car_1Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Destroy(this.gameObject);
		}else if(col.gameObject.tag=="lvl16_carbalst3"){
			car_count_lvl16++;
			Debug.Log(car_count_lvl16);
			Destroy(col.gameObject);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.policesirenStop();
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
			// Resources.Load takes the asset name with its space and parentheses, so it must match
			// the prefab's file name exactly.
			Instantiate (Resources.Load ("AI_Car_312 (1)Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Destroy(this.gameObject);
		}else if(col.gameObject.tag=="lvl16_carbalst1"){
			car_count_lvl16++;
			Debug.Log(car_count_lvl16);
			Destroy(col.gameObject);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.policesirenStop();
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
			Instantiate (Resources.Load ("AI_Car_playerBlast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
			Destroy(this.gameObject);
		}else if(col.gameObject.tag== "lvl17_czn"){
			GameObject target4 = GameObject.Find ("MapCamera");
			gamehandle tempscript4 = target4.GetComponent<gamehandle> ();
			tempscript4.levelcompoletedCANVAS.enabled = true;
			tempscript4.badIMG.enabled =true;
			// Play starts the death clip at once rather than blending it in.
			col.gameObject.GetComponent<Animation>().Play("male2_3_death");
			Timer tempscript2 =target4.GetComponent<Timer> ();
			tempscript2.lvl_homeBT.enabled = true;
			tempscript2.lvl_continueBT.enabled = false;
			// At timeScale 0, physics and WaitForSeconds timers stop, so any DisableCanas
			// coroutine already waiting also stalls until time resumes.
			Time.timeScale = 0;
			Destroy(this.gameObject);
		}else if(col.gameObject.tag == "policeman"){
			Debug.Log("police");
			policefight polscript = col.gameObject.GetComponent<policefight>();
			GameObject tempF = GameObject.Find ("mainPlayer/GameObject/SpawnPoint");
			FireBullet tempFB = tempF.GetComponent<FireBullet> ();
			polscript.mafiaTakeDamage(100);
			GameObject gg = GameObject.Find("ForSound");
			BGSound bg = gg.GetComponent<BGSound>();
			bg.ManHitPlay();
			// dis_fire is static on FireBullet, so clearing it changes the shared firing state for
			// every spawner.
			FireBullet.dis_fire =0;
			Destroy (this.gameObject);
		}
			
			else if(col.gameObject.tag=="dust"||col.gameObject.tag=="Road"||col.gameObject.tag=="wood"||col.gameObject.tag=="Untagged"||col.gameObject.tag=="metal"){
			GameObject gg = GameObject.Find ("ForSound");
			BGSound bg = gg.GetComponent<BGSound> ();
			bg.heli_blastPlay ();
			GameObject Bomb_Blast = (GameObject)Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			// The blast effect is removed after 3 seconds.
			Destroy (Bomb_Blast, 3f);
			Destroy (this.gameObject);
		}else if(col.gameObject.tag=="ENEMY"){
			GameObject AI_Car_1 = GameObject.Find ("AI_Car_1");
			GameObject AI_Car_2 = GameObject.Find ("AI_Car_2");
			GameObject AI_Car_3 = GameObject.Find ("AI_Car_3");
			GameObject AI_Car_4 = GameObject.Find ("AI_Car_4");
			GameObject AI_Car_5 = GameObject.Find ("AI_Car_5");
			GameObject AI_Car_6 = GameObject.Find ("AI_Car_6");
			GameObject Air1 = GameObject.Find ("airandom3");
			GameObject Air2 = GameObject.Find ("airandom2");
			// Each named car is removed, its siren stopped, 500 money added and a wreck spawned in
			// its place: AI_Car_1, AI_Car_4 and AI_Car_6 use AI_Car_1Blast, AI_Car_2 and AI_Car_5
			// use AI_Car_2Blast, and AI_Car_312 uses AI_Car_312 (1)Blast.
			if (col.gameObject.name == "AI_Car_1") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_1Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}else if (col.gameObject.name == "AI_Car_2") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_2Blast"),
				             col.gameObject.transform.position,
				             col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}else if (col.gameObject.name == "AI_Car_312") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_312 (1)Blast"),
				             col.gameObject.transform.position,
				             col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}else if (col.gameObject.name == "AI_Car_4") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_1Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}else if (col.gameObject.name == "AI_Car_5") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_2Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}else if (col.gameObject.name == "AI_Car_6") {
				Destroy(col.gameObject);
				GameObject gg = GameObject.Find ("ForSound");
				BGSound bg = gg.GetComponent<BGSound> ();
				bg.policesirenStop ();
				PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt("Total_Money")) + 500);
				Instantiate (Resources.Load ("AI_Car_1Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Instantiate (Resources.Load ("Bomb_Blast"), col.gameObject.transform.position, col.gameObject.transform.rotation);
				Destroy (this.gameObject);
			}


		}


	}
	/// <summary>
	/// Waits half a second, then builds a path under Male_Character from tempmale's name and looks
	/// that object up.
	/// </summary>
	IEnumerator mafia_animation(){
		yield return new WaitForSeconds(0.5f);
		MyName ="Male_Character/"+ tempmale.name;
		GameObject go = GameObject.Find(MyName);
	}
	/// <summary>
	/// Repeats Start's canvas pass five seconds after a mafia hit, for every mafia_fight object in
	/// the scene at that moment, so a canvas enabled in the meantime is hidden again; the
	/// mafiacanvas field ends up holding the last path built.
	/// </summary>
	IEnumerator DisableCanas(GameObject tempG){
		yield return new WaitForSeconds(5f);
		foreach(GameObject gg1 in GameObject.FindGameObjectsWithTag("mafia_fight"))
		{
			mafiacanvas = "/Male_Character/"+gg1.name +"/canvas";
			GameObject mgo = GameObject.Find(mafiacanvas);
			if(mgo)
			{	
				Canvas cvv = mgo.GetComponent<Canvas>();
				if(cvv)
				{
					cvv.enabled=false;
				}
			}
		}
	}
}
