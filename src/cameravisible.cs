/*
 * Keeps the camera at a fixed offset from the lookat target and aims it there each LateUpdate,
 * after the target has moved.
 */
using UnityEngine;

public class cameravisible : MonoBehaviour {

	GameObject target;
	public Transform lookat; 
	public Transform camtransform;
    public Camera cam;
	public float currentX;
	public float currentY;
	private float distance = 1.5f;
	private float sensivityX = 5f;
	private float sensivityY = 5f;
	private const float Y_angle_MIN = 0.0f;
	private const float Y_angle_MAX = 50.0f;

	// Use this for initialization
	void Start () {
		camtransform = transform;
	}

	void LateUpdate () {
		Vector3 dir = new Vector3(0, 0.5f, -distance);
		Quaternion rotation = Quaternion.Euler(-8,0,0);
		// (0, 0.5, −1.5) rotated −8° about X is about (0, 0.29, −1.55) in world axes, so the
		// camera stays behind the target along world −Z whatever way the target faces.
		camtransform.position = lookat.position + rotation * dir;
		camtransform.LookAt(lookat.position); 
	}

	void Update () {
		currentY = Mathf.Clamp (currentY, Y_angle_MIN, Y_angle_MAX);
	}
}
