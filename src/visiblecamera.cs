/*
 * Each frame that it is at least MinDist from the Player-tagged object, it spawns a citizen4
 * prefab at a fixed point and steps forward; if it is still within MaxDist after the step, it
 * spawns another.
 */
using UnityEngine;

public class visiblecamera : MonoBehaviour {
	private Transform PLAYER;
	public float MoveSpeed=4f;
	public float MaxDist =30f;
	public float MinDist =20f;

	// Use this for initialization
	void Start () {
		// Looked up once here; Update dereferences it every frame.
		PLAYER = GameObject.FindWithTag ("Player").transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Vector3.Distance (transform.position, PLAYER.position) >= MinDist) {
			Debug.Log("true");
			GameObject zembieb = Instantiate (Resources.Load("citizen4")  ,new Vector3 (-40.73f, -34.68f,10.932f) , Quaternion.Euler (0,45, 0))as GameObject;
			zembieb.name = zembieb.name.Replace ("citizen4(Clone)", "citizen12356");
			
			// Advances along its own facing, not toward the player, at MoveSpeed units per second.
			transform.position += transform.forward * MoveSpeed * Time.deltaTime;
			
			if (Vector3.Distance (transform.position, PLAYER.position) <= MaxDist) {
				Debug.Log("true");
				GameObject zembie = Instantiate (Resources.Load("citizen4")  ,new Vector3 (-40.73f, -34.68f,10.932f) , Quaternion.Euler (0,45, 0))as GameObject;
				zembie.name = zembieb.name.Replace ("citizen4(Clone)", "citizen12356");
				
			} else {
				
			}
		}
		
	}
}
