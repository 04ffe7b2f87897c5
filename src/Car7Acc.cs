using UnityEngine;

/// <summary>
/// Stops the AI car while an ENEMY or Player is in this trigger, and lets it run again once the
/// last one has left.
/// This only applies when the car isn't user-driven.
/// </summary>
public class Car7Acc : MonoBehaviour {

	private GameObject MyParent;
	private Car7 PC;
	// ENEMY and Player objects inside the trigger.
	private int blockers;


	// Use this for initialization
	void Start () {
		// An object named AI_Car_7 with Car7 must exist at Start.
		MyParent = GameObject.Find ("AI_Car_7");
		PC = MyParent.GetComponent<Car7> ();
	}
	void OnTriggerEnter (Collider other){
		if (other.tag == "ENEMY" || other.tag == "Player")
			blockers++;
		if (!PC.IsDriveUser) {
			if (other.tag == "ENEMY") {
				PC.IsRunnable = false;
				PC.RearLeftWheel.brakeTorque = 100;
				PC.RearRightWheel.brakeTorque = 100;
				PC.RearLeftWheel.motorTorque = 0;
				PC.RearRightWheel.motorTorque = 0;
			}
			if (other.tag == "Player") {
				PC.IsRunnable = false;
				PC.AheadPlayer = true;
				PC.RearLeftWheel.brakeTorque = 100;
				PC.RearRightWheel.brakeTorque = 100;
				PC.RearLeftWheel.motorTorque = 0;
				PC.RearRightWheel.motorTorque = 0;
			}
		}
	}
	void OnTriggerExit(Collider other){
		if (other.tag == "ENEMY" || other.tag == "Player")
			blockers--;
		if (!PC.IsDriveUser) {
			if (other.tag == "ENEMY") {
				PC.IsRunnable = blockers == 0;
			}
			if (other.tag == "Player") {
				PC.IsRunnable = blockers == 0;
				PC.AheadPlayer = false;
			}
		}
	}

}
