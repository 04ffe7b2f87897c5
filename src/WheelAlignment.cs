using UnityEngine;

public class WheelAlignment : MonoBehaviour {
	
	public WheelCollider correspondingCollider;
	public  float rotationValue = 0.0f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The collider's steer angle is applied as yaw.
		transform.rotation =  correspondingCollider.transform.rotation * Quaternion.Euler (rotationValue, correspondingCollider.steerAngle, 0);
		// rpm × 6 gives degrees per second (360 / 60). For example, 100 rpm turns 600° each
		// second.
		rotationValue = rotationValue + correspondingCollider.rpm *6 * Time.deltaTime ;
	}
}
