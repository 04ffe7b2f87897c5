using UnityEngine;

public class Destroy_mafiaBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Calling this every frame keeps scheduling the same removal; the bullet still disappears
		// about one second after the first call.
		Destroy(gameObject,1f);
	}
}
