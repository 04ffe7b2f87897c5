using UnityEngine;

/// <summary>
/// Moves the player by the joystick knob's direction at movementSpeed, which joystickwalk sets
/// from the same knob.
/// </summary>
public class Controller3DExample : MonoBehaviour {

	public static float movementSpeed = 1.0f;
	public Transform JoyObject;

	void Update () {
		Vector3 knob = JoyObject.localPosition;
		Vector3 direction = new Vector3 (knob.x, 0, knob.y);
		if (direction.magnitude > 0)
			transform.position += direction * (movementSpeed * Time.deltaTime / direction.magnitude);
	}
}
