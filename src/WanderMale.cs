using UnityEngine;

/// <summary>
/// Walks a named citizen: forward at a walking pace, turning now and then. Disabled, it stands.
/// </summary>
public class WanderMale : MonoBehaviour {

	public float speed = 1.5f;
	public float turnInterval = 4f;
	float turnTimer;

	void Update () {
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
		turnTimer += Time.deltaTime;
		if (turnTimer >= turnInterval) {
			turnTimer = 0;
			transform.Rotate (0, Random.Range (-90, 90), 0);
		}
	}
}
