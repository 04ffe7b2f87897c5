/*
 * Flies as a rigidbody projectile that explodes at its first contact or is removed after timeOut
 * seconds, whichever comes first.
 */
using UnityEngine;

[RequireComponent (typeof(Rigidbody))]
public class Rocket : MonoBehaviour
{
	
	public float timeOut = 3.0f;
	
	public GameObject explosion;
	
	void Start ()
	{
		
		Invoke ("Kill", timeOut);
		
	}
    
	void OnCollisionEnter(Collision collision)
	{
		
		ContactPoint contact = collision.contacts[0];
	    // Turns the explosion so its up axis matches the surface normal at the first contact.
	    Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
	    
		Instantiate (explosion, contact.point, rot);
		
		Kill ();
		
	}
	
	void Kill ()
	{
		
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter> ();
		
		if (emitter) {
			emitter.emit = false;
		}
		
		transform.DetachChildren ();
		
		Destroy (gameObject);
		
	}
	
}
