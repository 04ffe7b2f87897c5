using UnityEngine;

/// <summary>
/// The vehicle camera: zooms in while the tank fires (FireZoom) and back out when it is off.
/// </summary>
public class carcamcsharp : MonoBehaviour {

	public static bool FireZoom;
	public float DefaultFOV = 60f;
	public float ZoomFOV = 40f;
	public float zoomSpeed = 5f;

	void LateUpdate () {
		Camera cam = GetComponent<Camera> ();
		cam.fieldOfView = Mathf.Lerp (cam.fieldOfView, FireZoom ? ZoomFOV : DefaultFOV, zoomSpeed * Time.deltaTime);
	}
}
