using UnityEngine;

public class machinegunrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(FireBullet.machine_rotateING == 1){
			// Turns 15 degrees per frame around local Z, so spin speed depends on frame rate.
			transform.Rotate(0,0,15.0f);
		}else{
			transform.Rotate(0,0,0.0f);
		}
	}
}
