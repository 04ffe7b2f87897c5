using UnityEngine;

public class DestroyBom : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The explosion object is removed two seconds after it spawns.
		Destroy(gameObject,2f);
	
	}
	

}
