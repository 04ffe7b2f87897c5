using UnityEngine;

public class TyreBlast : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A single upward impulse of 10 at spawn. After that, only gravity acts on it.
		GetComponent<Rigidbody> ().AddForce (new Vector3(0,10,0), ForceMode.Impulse);
	}
}
