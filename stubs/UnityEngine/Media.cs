// Stand-in for Unity's cameras, renderers, sound, animation and particles: no drawing and no
// sound, but the state that the scripts set and read (what plays, what is enabled), and the real
// frustum math of GeometryUtility.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
					if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = transform.InverseTransformPoint(p);
			float f = 1f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			float nx = v.z != 0 ? v.x * f / (aspect * v.z) : 0f, ny = v.z != 0 ? v.y * f / v.z : 0f;
			return new Vector3((nx + 1f) / 2f * Screen.width, (ny + 1f) / 2f * Screen.height, v.z);
		}
	}

	public static class GeometryUtility
	{
		// The six planes of the camera's view, their normals pointing inwards.
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Transform t = camera.transform;
			Vector3 pos = t.position, fwd = t.forward, up = t.up, right = t.right;
			float tanV = (float)Math.Tan(camera.fieldOfView * Mathf.Deg2Rad / 2f), tanH = tanV * camera.aspect;
			return new[]
			{
				new Plane(Vector3.Cross(fwd + right * tanH, up), pos),
				new Plane(Vector3.Cross(up, fwd - right * tanH), pos),
				new Plane(Vector3.Cross(right, fwd + up * tanV), pos),
				new Plane(Vector3.Cross(fwd - up * tanV, right), pos),
				new Plane(fwd, pos + fwd * camera.nearClipPlane),
				new Plane(-fwd, pos + fwd * camera.farClipPlane),
			};
		}

		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane p in planes)
			{
				Vector3 n = p.normal, e = bounds.extents;
				float r = Math.Abs(n.x) * e.x + Math.Abs(n.y) * e.y + Math.Abs(n.z) * e.z;
				if (p.GetDistanceToPoint(bounds.center) + r < 0) return false;
			}
			return true;
		}
	}

	public class Texture : Object { }
	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		/// <summary>A unit box at the object's position: there are no meshes.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, new Vector3(1, 1, 1)); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		float m_volume = 1f;
		// As in Unity, the volume is kept between 0 and 1.
		public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
		public float pitch { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float dopplerLevel { get; set; } = 1f;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		/// <summary>One second: there are no clips.</summary>
		public float length { get { return 1f; } }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip that plays, or null.</summary>
		public string clip { get; private set; }
		public bool isPlaying { get { return clip != null; } }
		public bool IsPlaying(string name) { return clip == name; }
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		// As in Unity, Play does not rewind: the clip goes on from the time its state holds.
		public bool Play(string animation) { clip = animation; return true; }
		public void CrossFade(string animation) { if (clip != animation) Play(animation); }
		public void Stop(string name) { if (clip == name) clip = null; }
	}

	public class ParticleSystem : Component
	{
		float started = Time.time;
		public bool enableEmission { get; set; } = true;
		/// <summary>How long the effect lives once it plays (the host may set it).</summary>
		public float duration { get; set; } = 1f;
		public void Play(bool withChildren) { started = Time.time; }
		public bool IsAlive(bool withChildren) { return Time.time - started < duration; }
		internal override Component CloneFor(GameObject owner)
		{
			var copy = (ParticleSystem)base.CloneFor(owner);
			copy.started = Time.time;
			return copy;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
	}

	public class Canvas : Behaviour { }
}
