using UnityEngine;

/// <summary>
/// On a wheel: while enabled, a wheel that brakes while it turns leaves skid marks. The cars
/// brake by driving the wheel against its turning (the brake pedal below top speed); the light
/// brake torque they hold while coasting leaves none. The mark object carries destroytimeskid,
/// which removes it.
/// </summary>
public class cskid : MonoBehaviour {

	public GameObject skidMark;
	WheelCollider wheel;

	void Start () {
		wheel = GetComponent<WheelCollider> ();
	}

	void Update () {
		if (wheel.motorTorque * wheel.rpm < 0)
			Instantiate (skidMark, transform.position, transform.rotation);
	}
}
