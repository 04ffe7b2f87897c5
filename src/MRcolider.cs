/*
 * Sets the parent AIFollowPlayer.MRCollider on trigger enter and stay, and clears it on any exit.
 */
using UnityEngine;

public class MRcolider : MonoBehaviour {
	
	AIFollowPlayer AFP;
	// Use this for initialization
	void Start () {
		GameObject g1=	transform.parent.gameObject;
		AFP=g1.GetComponent<AIFollowPlayer>();
	}

	void OnTriggerEnter(Collider other)
	{
		AFP.MRCollider=true;
		
	}
	void OnTriggerStay(Collider other)
	{
		AFP.MRCollider=true;
		
	}
	void OnTriggerExit(Collider other)
	{
		AFP.MRCollider=false;
		
	}
}
