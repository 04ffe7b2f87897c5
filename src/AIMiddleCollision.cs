/*
 * Copies this trigger's overlap state into the parent AIFollowPlayer.MLCollider, one of the flags
 * GetSteer checks.
 */
using UnityEngine;

public class AIMiddleCollision : MonoBehaviour {
	
	AIFollowPlayer AFP;
	// Use this for initialization
	void Start () {
		GameObject g1=	transform.parent.gameObject;
		AFP=g1.GetComponent<AIFollowPlayer>();
	}

	void OnTriggerEnter(Collider other)
	{
		AFP.MLCollider=true;
		
	}
	void OnTriggerStay(Collider other)
	{
		AFP.MLCollider=true;
		
	}
	void OnTriggerExit(Collider other)
	{
		AFP.MLCollider=false;
		
	}
}
