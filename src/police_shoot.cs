/*
 * Aims an officer at the player and fires while the player stays inside this trigger.
 * OnTriggerStay turns the mafia model, and when FireTime is 0 it starts GoBullet and cross-fades
 * the firing animation. GoBullet spawns a bullet, a muzzle flash and smoke, plays the pistol
 * sound, then holds FireTime at 1 for three seconds so shots are spaced. Leaving the trigger hides
 * the gun and stops the animation.
 */
using UnityEngine;
using System.Collections;

public class police_shoot : MonoBehaviour {
	
	GameObject TempPlayer;
	public Transform mainplayer;

	public GameObject mafia;
	public GameObject gun;


	public Animation mafiashooting;
	
	public GameObject bullet;
	public Transform bulletPOS;
	public float dist;
	int FireTime;
	bool tempPlayerCheck;
	

	public GameObject Pistol_somke_point;
	public GameObject Pistol_mozeel_point;
	
	public GameObject somke_effect;
	
	public GameObject Terrorist_Mozzel;
	public Material[] materials;
	int falg;
	string mafiahand;
	
	void Start () {
		gun.SetActive(true);

		 mafiahand = "Male_Character/" +mafia.gameObject.name + "/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";

		GameObject g3= GameObject.Find( mafiahand );
	}
	
	void Update () {
		// Turns this trigger object to face the player every frame.
		transform.LookAt(mainplayer);
	}
	
	public void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			
			tempPlayerCheck=true;
			gun.SetActive(true);
			mafia.transform.LookAt(mainplayer);
			
			if(FireTime==0)
			{
				
				StartCoroutine("GoBullet");
				mafiashooting.GetComponent<Animation>().CrossFade( "police_firing");
				
			}
			
		}
		
		
	}
	
	public void OnTriggerExit(Collider col)
	{
		// Runs on any exit, not only the player's, and snaps the model's rotation to this object's
		// yaw.
		mafia.transform.rotation=Quaternion.Euler(0,this.transform.eulerAngles.y ,0);
		
		if(col.gameObject.tag=="Player")
		{
			
			tempPlayerCheck=false;
			gun.SetActive(false);
			mafiashooting.GetComponent<Animation>().Stop( "police_firing");			
		}
		
		
	}
	
	IEnumerator GoBullet()
	{
		
		GameObject tt= Instantiate(bullet, bulletPOS.transform.position, bulletPOS.transform.rotation);
		// A single push of 1.5 along the bullet's forward, in the default force mode.
		tt.GetComponent<Rigidbody>().AddForce( tt.transform.forward * 1.5f);
		
		if(tt)
		{
			
			Vector3 targetPosition = mainplayer.transform.position;
			
			targetPosition.y = transform.position.y;
			
			gameObject.transform.LookAt(targetPosition);
			
		}
		
		
		
		{
			// The coroutine runs synchronously up to its yield, so FireTime is already 1 when
			// OnTriggerStay fires next, and no overlapping shot starts.
			FireTime=1;
			GameObject	newMuzzleFlash = Instantiate(Terrorist_Mozzel,Pistol_mozeel_point.transform.position,Pistol_mozeel_point.transform.rotation);
			
			// The integer Random.Range excludes its maximum, so three materials give index 0, 1 or
			// 2.
			int materialId = Mathf.RoundToInt(Random.Range(0,materials.Length) );
			
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
			
			GameObject newSmoke = Instantiate(somke_effect,Pistol_somke_point.transform.position,Pistol_somke_point.transform.rotation);
			
			
			GameObject objBGSound=GameObject.Find("ForSound");
			BGSound script2= objBGSound.GetComponent<BGSound>();
			script2.PistolPlay();
			
			// Three-second cooldown.
			yield return new WaitForSeconds(3f);
			FireTime=0;
			
		}
		
	}
	
}
