/*
 * Turns the player's hand and foot bone colliders into short-lived attack hitboxes. Start finds
 * four bone objects by their full hierarchy path, switches their colliders off, and hides the
 * AK-47 and RPG objects. Each allanim call hides all three weapon objects, switches the four
 * colliders on, restarts the timer coroutine that turns them off again, and cross-fades to one of
 * the first three clip names in allanimation. The hierarchy paths must match the scene exactly,
 * because GameObject.Find returns null on a miss and the GetComponent call that follows would then
 * throw.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class PlayerAnimationControl : MonoBehaviour
{

	/// <summary>
	/// Animation clip names. Only indices 0 to 2 are read, so the array needs at least three
	/// entries.
	/// </summary>
	public string[] allanimation;
	public Animation mainPlayer;

	public GameObject PistolFALSE;
	public GameObject ak47_weapon;
	public GameObject RPG_weapon;
	public GameObject joystick;


	void Start ()
	{
		GameObject LeftHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		LeftHand.GetComponent<Collider> ().enabled = false;
		GameObject RightHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		RightHand.GetComponent<Collider> ().enabled = false;
		GameObject Leg1 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		Leg1.GetComponent<Collider> ().enabled = false;
		// Both leg paths are on the right side only; the toe object is a child of the foot object
		// found just above.
		GameObject Leg2 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot/Bind_RightToeBase");
		Leg2.GetComponent<Collider> ().enabled = false;
		ak47_weapon.SetActive (false);
		RPG_weapon.SetActive (false);


	}
	

	void Update ()
	{
		
	}

	public void allanim ()
	{
		
		// The pistol, AK-47 and RPG objects are all hidden while the unarmed attack plays.
		PistolFALSE.SetActive (false);
				ak47_weapon.SetActive (false);
				RPG_weapon.SetActive (false);
		GameObject LeftHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		LeftHand.GetComponent<Collider> ().enabled = true;
		GameObject RightHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		RightHand.GetComponent<Collider> ().enabled = true;
		GameObject Leg1 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		Leg1.GetComponent<Collider> ().enabled = true;
		GameObject Leg2 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot/Bind_RightToeBase");
		Leg2.GetComponent<Collider> ().enabled = true;
		// The colliders stay live for 3.5 seconds, not just the swing. A second attack inside that
		// window stops the earlier timer and starts its own, so they stay live 3.5 seconds from it.
		StopCoroutine ("dstycollider");
		StartCoroutine ("dstycollider");

		// Integer Random.Range excludes its upper bound, so this picks index 0, 1 or 2 with equal
		// chance.
		string anim = allanimation [Random.Range (0, 3)];
		mainPlayer.GetComponent<Animation> ().CrossFade ("" + anim);

		if(joystickwalk.animStop == 1){
			GameObject mainplay = GameObject.Find ("mainPlayer");
			joystickwalk ki = mainplay.GetComponent<joystickwalk> ();
		}
		// Static value kept on Hero; each attack resets it to 0.
		Hero.inCar_P_T = 0;
	}



	/// <summary>
	/// Hides the joystick object for 0.1 seconds, then shows it again.
	/// </summary>
	IEnumerator joystick_true_false(){
		joystick.SetActive (false);
		yield return new WaitForSeconds (0.1f); 
		joystick.SetActive (true);

	}
	/// <summary>
	/// Started by name from allanim, so the StopCoroutine call with the same string can cancel a
	/// pending run. After 3.5 seconds it switches the same four colliders back off, leaving them as
	/// Start set them.
	/// </summary>
	IEnumerator dstycollider(){
		
		yield return new WaitForSeconds (3.5f); 
		GameObject LeftHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		LeftHand.GetComponent<Collider> ().enabled = false;
		GameObject RightHand = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		RightHand.GetComponent<Collider> ().enabled = false;
		GameObject Leg1 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		Leg1.GetComponent<Collider> ().enabled = false;
		GameObject Leg2 = GameObject.Find ("mainPlayer/GameObject/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot/Bind_RightToeBase");
		Leg2.GetComponent<Collider> ().enabled = false;
	}
}
