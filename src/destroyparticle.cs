using UnityEngine;

public class destroyparticle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	// Runs every frame, with the same 0.55 s delay on each call.
	Destroy(gameObject, 0.55f);
	}
}
