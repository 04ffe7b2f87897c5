/*
 * Sets the parent car's AIFollowPlayer.LCollider while anything overlaps this trigger, and clears
 * it on any exit.
 */
using UnityEngine;

public class AILeftCollision : MonoBehaviour {
	
	AIFollowPlayer AFP;
	// Use this for initialization
	void Start () {
		GameObject g1=	transform.parent.gameObject;
		AFP=g1.GetComponent<AIFollowPlayer>();
	}

	void OnTriggerEnter(Collider other)
	{
		AFP.LCollider=true;
		
	}
	void OnTriggerStay(Collider other)
	{
		AFP.LCollider=true;
		
	}
	void OnTriggerExit(Collider other)
	{
		AFP.LCollider=false;
		
	}
}
