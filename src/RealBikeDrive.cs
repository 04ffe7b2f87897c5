using UnityEngine;

/// <summary>
/// The bike on "Sam_bike_lvl22": Hero's pedals set the state, and Update drives the rear wheel
/// as the cars drive theirs (brake means reverse).
/// </summary>
public class RealBikeDrive : MonoBehaviour {

	public WheelCollider FrontWheel;
	public WheelCollider RearWheel;
	public float topSpeed = 50f;
	public float maxTroque = 60f;
	public float decellarationSpeed = 40f;
	bool IsAccelator;
	bool IsReverse;
	float speed;

	public void AccelerationDown () { IsAccelator = true; }
	public void AccelerationUp () { IsAccelator = false; }
	public void ReverseDown () { IsReverse = true; }
	public void ReverseUp () { IsReverse = false; }

	void Update () {
		speed = GetComponent<Rigidbody> ().velocity.magnitude * 3.6f;
		if ((IsAccelator || IsReverse) && speed <= topSpeed) {
			RearWheel.motorTorque = IsReverse ? -maxTroque : maxTroque;
			RearWheel.brakeTorque = 0f;
			FrontWheel.brakeTorque = 0f;
		} else {
			RearWheel.motorTorque = 0;
			RearWheel.brakeTorque = decellarationSpeed;
			FrontWheel.brakeTorque = decellarationSpeed;
		}
	}
}
