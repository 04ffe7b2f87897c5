/*
 * Handles the mission start trigger. On any entry, it calls Hero.HeroTakeClick, shows the mission
 * image for the stored level and plays the checkpoint sound. For Player or ENEMY it also slides
 * the mission panel in. When either leaves, the panel slides out five seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class start_Mission : MonoBehaviour {
	public static int cnv_back;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}


	public void OnTriggerEnter(Collider col){
		
		GameObject hero_ob = GameObject.Find("final_city");
		Hero hero_ = hero_ob.GetComponent<Hero>();
		hero_.HeroTakeClick();
		
		
		GameObject handleobj = GameObject.Find("MapCamera");
		gamehandle handleobj_ = handleobj.GetComponent<gamehandle>();
		
		// Levels count from 1, so level 1 shows image 0. GRAND_LEVEL must be within the array.
		handleobj_.missonPLAyIG.texture = handleobj_.MisionPLAYLevelImage[PlayerPrefs.GetInt("GRAND_LEVEL") - 1];
		handleobj_.missonPLAyIG.enabled = true;
		
		
		GameObject For_sound_ob = GameObject.Find("ForSound");
		BGSound For_sound_ = For_sound_ob.GetComponent<BGSound>();
		For_sound_.checkPoint_soundPlay();

		if(col.gameObject.tag == "Player")
		{
			
			GameObject mission_catch_ob = GameObject.Find("/playarea/missionplay");
			mission_catch_ob.GetComponent<Animation>().Play("missionPlayRIGHT");
			
		}

		else if(col.gameObject.tag == "ENEMY")
		{
			
			GameObject mission_catch_ob = GameObject.Find("/playarea/missionplay");
			mission_catch_ob.GetComponent<Animation>().Play("missionPlayRIGHT");
			
		}		
	}
	
	public void OnTriggerExit(Collider col){
		
		if(col.gameObject.tag == "Player")
		{
			StartCoroutine("wait_playCanvas");
			
		}
		
		else if(col.gameObject.tag == "ENEMY")
		{
			StartCoroutine("wait_playCanvas");
			
		}
	}
	
	IEnumerator wait_playCanvas() 
	{
		// Every Player or ENEMY exit starts its own delayed slide-out.
		yield return new WaitForSeconds(5);
		GameObject mission_catch_ob = GameObject.Find("/playarea/missionplay");
		mission_catch_ob.GetComponent<Animation>().Play("missionPlayLEFT");
		
		
	}
}
