/*
 * Accumulates frame time and, once destryAfter is reached, destroys its object after nine seconds.
 */
using UnityEngine;

public class destroytimeskid : MonoBehaviour {

	public float destryAfter ;
	float timer =0;
	

	void Start () {
	
	}

	void Update () {
		timer += Time.deltaTime;
		if (destryAfter <= timer) {
			Destroy (gameObject , 9f);

			
		}
	}
}
