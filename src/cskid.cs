using UnityEngine;

/// <summary>
/// On a wheel: while enabled, a wheel that brakes while it turns leaves skid marks. The mark
/// object carries destroytimeskid, which removes it.
/// </summary>
public class cskid : MonoBehaviour {

	public GameObject skidMark;
	WheelCollider wheel;

	void Start () {
		wheel = GetComponent<WheelCollider> ();
	}

	void Update () {
		if (wheel.brakeTorque > 0 && wheel.rpm != 0)
			Instantiate (skidMark, transform.position, transform.rotation);
	}
}
