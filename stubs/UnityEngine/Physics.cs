// Stand-in for Unity's physics types. No physics world is simulated: a Rigidbody moves by its
// velocity, a wheel turns with its body's speed, rays find nothing, and the host hands contacts
// and triggers to the scripts.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += force * (Time.deltaTime / mass); break;
				case ForceMode.Acceleration: velocity += force * Time.deltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
	public class SphereCollider : Collider { }
	public class CapsuleCollider : Collider { }
	public class BoxCollider : Collider { }
	public class CharacterController : Collider { }

	public class WheelCollider : Collider
	{
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
		public float radius { get; set; } = 0.5f;
		// Revolutions per minute of a wheel rolling with its body's forward speed.
		public float rpm
		{
			get
			{
				Rigidbody body = null;
				for (Transform t = transform; t != null && body == null; t = t.parent) body = t.GetComponent<Rigidbody>();
				if (body == null) return 0f;
				float speed = Vector3.Dot(body.velocity, transform.forward);
				return speed / (2f * (float)Math.PI * radius) * 60f;
			}
		}
	}

	public struct WheelHit { }

	public struct ContactPoint
	{
		public ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider) { this.point = point; this.normal = normal; this.thisCollider = thisCollider; }
		public Vector3 point { get; }
		public Vector3 normal { get; }
		public Collider thisCollider { get; }
	}

	/// <summary>A contact, built by the host and handed to OnCollisionEnter.</summary>
	public class Collision
	{
		public Collision(GameObject other, params ContactPoint[] contacts) { gameObject = other; this.contacts = contacts; }
		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts { get; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; set; }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(origin, direction, out hitInfo, maxDistance);
		}
	}
}
