/*
 * Sets the parent AIFollowPlayer.RCollider while this trigger overlaps something, and clears it on
 * any exit.
 */
using UnityEngine;

public class RightCollision : MonoBehaviour {
	
	AIFollowPlayer AFP;
	// Use this for initialization
	void Start () {
		GameObject g1=	transform.parent.gameObject;
		AFP=g1.GetComponent<AIFollowPlayer>();
	}

	void OnTriggerEnter(Collider other)
	{
		AFP.RCollider=true;
		
	}
	
	void OnTriggerStay(Collider other)
	{
		AFP.RCollider=true;
		
	}
	
	void OnTriggerExit(Collider other)
	{
		AFP.RCollider=false;
		
	}
}
