/*
 * Resolves a player bullet's hit by the tag of what it struck. For characters, it plays a reaction
 * or death animation, deals damage through that character's own fight controller, plays a hit
 * sound from the "ForSound" object and then destroys the bullet. Several branches also turn on a
 * target marker on the FireBullet found at "mainPlayer/GameObject/SpawnPoint", reset
 * FireBullet.dis_fire and set the static ply_rotation to 1. Start must run before any hit, because
 * the cached main player transform is what struck characters turn to face. The "lvl17_czn" branch
 * instead shows a level-end screen and pauses the game.
 */
using UnityEngine;


public class DestroyBullet : MonoBehaviour 
{

	string MyName;
	string girlname;
	string policename;
	string zombie;   
	string mafiacanvas;
	string policecanvas;
	string girlcanvas;
	string zombiecanvas;
	/// <summary>
	/// Shared by every bullet instance, so one hit sets it for all readers; nothing here sets it
	/// back from 1.
	/// </summary>
	public static int ply_rotation;
	GameObject tempgirl;
	GameObject tempmale;
	Transform mainplayerlooket;

	// Use this for initialization
	void Start () 
	{
		// GameObject.Find returns null if no object named "mainPlayer" exists, and reading
		// .transform would then throw here.
		mainplayerlooket = GameObject.Find("mainPlayer").transform;
	}

	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// The tag comparisons pick exactly one branch per contact; "dust" and any unlisted tag only
	/// remove the bullet.
	/// </summary>
	public void OnCollisionEnter(Collision col)
		
	{

		if(col.gameObject.tag == "girl_citizen") {
			GirlFightControl woman2cntl = 
				col.gameObject.GetComponent<GirlFightControl>();
			
			// The coroutine is started by its string name, so it must be a method called
			// "maleDeath" on GirlFightControl.
			woman2cntl.StartCoroutine ("maleDeath");
			
			col.gameObject.GetComponent<Animation>().CrossFade("woman2_death");
			
			CharacterWalking targetchar = col.gameObject.GetComponent<CharacterWalking>();
			// Walking is switched off before the LookAt so the movement script does not turn her
			// away again.
			targetchar.enabled = false;
			
			
			col.gameObject.transform.LookAt(mainplayerlooket);
			
			//-----------sound--------
			GameObject BGsoundObj1 = GameObject.Find("ForSound"); 
			BGSound BGSoundcntl1 = BGsoundObj1.GetComponent<BGSound>();
			BGSoundcntl1.GirlHitPlay();
			
			woman2cntl.MaleTakeDamage(30f);
			
			// A missing key reads as 0, so the first girl hit stores 100, and each later hit adds
			// 100 more.
			PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);

			// Unity's Destroy takes effect at the end of the frame, so the lines after it still
			// run.
			Destroy(gameObject);
			ply_rotation = 1;
			Debug.Log(ply_rotation);
		}
		else if(col.gameObject.tag == "mafia_fight") {
			mafia_bag_gang_fight fight4cntl = col.gameObject.GetComponent<mafia_bag_gang_fight>();
			
			col.gameObject.GetComponent<Animation>().CrossFade("sam_reaction");
			
			fight4cntl.policeTakeDamage(35f);

			GameObject target3 = 
				GameObject.Find("mainPlayer/GameObject/SpawnPoint");

			FireBullet fire15cntl = target3.GetComponent<FireBullet>();
			
			fire15cntl.reatarget_mafia1.enabled = true;
			
			Destroy(gameObject);
			
			//-----------sound--------
			GameObject BGsoundObj1 = GameObject.Find("ForSound"); 
			BGSound BGSoundcntl1 = BGsoundObj1.GetComponent<BGSound>();
			BGSoundcntl1.ManHitPlay();
			
			// The death sequence runs only while policeHealth is in (-50, 0]. Setting it to 1000
			// afterwards moves it out of that window: one more 35-point hit would leave 965, so no
			// second death plays.
			if (fight4cntl.policeHealth <= 0.0f && fight4cntl.policeHealth > -50.0f)
			{
				col.gameObject.GetComponent<Animation>().CrossFade("sam_death");
				// Removing the controller and sphere collider stops the body from moving or being
				// hit as a live character.
				Destroy(col.gameObject.GetComponent<CharacterController>());
				Destroy(col.gameObject.GetComponent<SphereCollider>());
				fight4cntl.policeHealth = 1000.00f;
				col.gameObject.GetComponent<Animation>().Stop("sam_run");
			}
			ply_rotation = 1;
			Debug.Log(ply_rotation);
		}
		
		else if(col.gameObject.tag == "male_citizen") {
			MaleFightControl man3cntl = col.gameObject.GetComponent<MaleFightControl>();
			col.gameObject.GetComponent<Animation>().CrossFade("bag_reaction");
			
			// These named citizens are driven by WanderMale, and every other male citizen by
			// CharacterWalking. The matching script is disabled so the citizen stops before
			// turning toward the player.
			if (
				col.gameObject.transform.name == "citizen27 (1)" ||
				col.gameObject.transform.name == "citizen29 (1)" ||
				col.gameObject.transform.name == "citizen29 (2)" ||
				col.gameObject.transform.name == "citizen29 (3)" ||
				col.gameObject.transform.name == "citizen29 (4)" ||
				col.gameObject.transform.name == "citizen29 (5)" ||
				col.gameObject.transform.name == "citizen29 (6)" ||
				col.gameObject.transform.name == "citizen29 (7)" ||
				col.gameObject.transform.name == "citizen29 (8)"
			) {
				WanderMale targetwandmale = col.gameObject.GetComponent<WanderMale>();
				targetwandmale.enabled = false;
			}
			else
			{
				
				CharacterWalking targetchar = col.gameObject.GetComponent<CharacterWalking>();
				targetchar.enabled = false;
				
			}
			col.gameObject.transform.LookAt(mainplayerlooket);
			
			GameObject target3 = 
				GameObject.Find("mainPlayer/GameObject/SpawnPoint");
			FireBullet targetfire = target3.GetComponent<FireBullet>();
			
			targetfire.redtarget_czn1.enabled = true;
			
			//-----------sound--------
			GameObject BGsoundObj1 = GameObject.Find("ForSound"); 
			BGSound BGSoundcntl1 = BGsoundObj1.GetComponent<BGSound>();
			BGSoundcntl1.ManHitPlay();
			
			man3cntl.MaleTakeDamage(30f);
			
			//---------------auto fire ---------------
			FireBullet.dis_fire = 0;
			
			Destroy(gameObject);
			ply_rotation = 1;
			// Unlike the static field, this value is saved in PlayerPrefs and outlives the scene.
			PlayerPrefs.SetInt ("ply_rotation1", 1);
			
		}
		
		else if(col.gameObject.tag == "policeman") {
			
			Debug.Log("police");
			
			policefight targetfight = col.gameObject.GetComponent<policefight>();
			
			col.gameObject.GetComponent<Animation>().CrossFade("police_reaction");
			col.gameObject.GetComponent<Animation>().Stop("police_firing");
			
			col.transform.LookAt(mainplayerlooket);
			
			GameObject target = 
				GameObject.Find("mainPlayer/GameObject/SpawnPoint");  
			
			FireBullet targetfire = target.GetComponent<FireBullet>();
			
			targetfight.mafiaTakeDamage(35f);
			
			//-----------sound--------
			GameObject BGsoundObj1 = GameObject.Find("ForSound");  
			BGSound BGSoundcntl1 = BGsoundObj1.GetComponent<BGSound>();
			BGSoundcntl1.ManHitPlay();
			
			// This path finds the first "policeman" object with a "firing_trigger" child, which is
			// not necessarily the one that was hit. Its sphere trigger is turned off.
			GameObject targettrigger = 
				GameObject.Find ("policeman/firing_trigger");
			SphereCollider targettriggerCntl = targettrigger.gameObject.GetComponent<SphereCollider>();
			
			targettriggerCntl.enabled = false;
			
			//---------------auto fire ---------------
			FireBullet.dis_fire = 0;
			
			Destroy(gameObject);
			ply_rotation = 1;
			
		}

		else if(col.gameObject.tag == "policeman2") {
			
			policefight policecntl = col.gameObject.GetComponent<policefight>();
			
			col.gameObject.GetComponent<Animation>().CrossFade("police_reaction");
			col.gameObject.GetComponent<Animation>().Stop("police_firing");
			
			col.transform.LookAt(mainplayerlooket);
			
			GameObject target = 
				GameObject.Find("mainPlayer/GameObject/SpawnPoint");  
			
			FireBullet targetfire = target.GetComponent<FireBullet>();
			
			policecntl.mafiaTakeDamage(35f);
			
			//-----------sound--------
			GameObject BGsoundObj1 = GameObject.Find("ForSound"); 
			BGSound BGSoundcntl1 = BGsoundObj1.GetComponent<BGSound>();
			BGSoundcntl1.ManHitPlay();
			
			
			//---------------auto fire ---------------
			FireBullet.dis_fire = 0;
			
			Destroy(gameObject);
			ply_rotation = 1;

			// Each of the three named police in the group loses its firing trigger's sphere
			// collider. The null checks skip any officer or trigger that is missing from the
			// scene.
			GameObject police1 = GameObject.Find("police_man_group_lv8/police_man (1)"); 
			if (police1) 
			{
				GameObject targettrigger1 = 
					GameObject.Find ("police_man_group_lv8/police_man (1)/firing_trigger");

				if (targettrigger1) 
				{
					Destroy(targettrigger1.gameObject.GetComponent<SphereCollider>());
				}
			}
			GameObject police2 = GameObject.Find("police_man_group_lv8/police_man (2)"); 
			if (police2) {
				GameObject targettrigger2 = 
					GameObject.Find ("police_man_group_lv8/police_man (2)/firing_trigger");
				if (targettrigger2) 
				{
					Destroy(targettrigger2.gameObject.GetComponent<SphereCollider>());
				}
		
			}
			GameObject police3 = GameObject.Find("police_man_group_lv8/police_man (3)"); 
			if (police3) {
				GameObject targettrigger3 = 
					GameObject.Find ("police_man_group_lv8/police_man (3)/firing_trigger");
				if (targettrigger3) 
				{
					Destroy(targettrigger3.gameObject.GetComponent<SphereCollider>());
				}
			}
			
		}
		else if(col.gameObject.tag == "lvl17_czn") {
			
			GameObject target = 
				GameObject.Find("MapCamera"); 
			
			gamehandle targethandlecntl = target.GetComponent<gamehandle>();
			Timer targetTimercntl = target.GetComponent<Timer>();
			
			// The level-end canvas opens with the bad image and the home button showing, while
			// continue stays hidden. The bullet is not destroyed in this branch.
			targethandlecntl.levelcompoletedCANVAS.enabled = true;
			targethandlecntl.badIMG.enabled = true;
			
			targetTimercntl.lvl_homeBT.enabled = true;
			targetTimercntl.lvl_continueBT.enabled = false;
			
			
			// A time scale of 0 freezes time-scaled motion and physics until something sets it
			// back.
			Time.timeScale = 0.0f;  
		}
		else if(col.gameObject.tag == "dust") {
			Destroy(gameObject);
		}
		else
		{
			// Any collision with an untagged or unlisted object removes the bullet with no other
			// effect.
			Destroy(gameObject);
		}
	}  

	
	
	
}
