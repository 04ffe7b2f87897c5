using UnityEngine;

/// <summary>
/// The follow camera on "FolowCamera": keeps behind and above its target, looking at it.
/// </summary>
public class FollowTargetCamera : MonoBehaviour {

	public Transform target;
	public float distance = 10f;
	public float height = 4f;

	void LateUpdate () {
		if (!target)
			return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}

	/// <summary>
	/// The helicopter of level 25 becomes the target, as CamHandle.ChangeCarCam does for cars.
	/// </summary>
	public void ChangeHeliCam () {
		target = GameObject.Find ("HelicopterModel").transform;
	}
}
