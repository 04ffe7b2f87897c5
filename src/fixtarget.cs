using UnityEngine;

public class fixtarget : MonoBehaviour {
	Vector3 direction;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns local forward into world space so the ray follows the object's rotation.
		direction = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position, direction * 1000f, Color.green);
		RaycastHit hit;
		// The ray reaches 1000 units, the same length as the debug ray drawn above.
		if (Physics.Raycast(transform.position, direction, out hit, 1000f)) {
			if(hit.collider.gameObject.tag == "male_citizen"){

			}
		}
	}

}
