// Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with the scene registry, Find, tags, active states and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		internal bool destroyed;

		public virtual string name { get { return m_name ?? ""; } set { m_name = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		// Like Unity's: a destroyed object equals null and tests false.
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) || !Alive(b)) return Alive(a) == Alive(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (Alive(obj)) Host.pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = source.CloneTree(null, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Value is Component c) c.RemapReferences(map);
			if (clone.activeSelf) clone.Activate();
			return map[original];
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		internal void DestroyNow()
		{
			if (destroyed) return;
			if (this is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) child.gameObject.DestroyNow();
				foreach (Component c in go.components.ToArray()) c.DestroyNow();
				go.transform.SetParentRaw(null);
				Host.objects.Remove(go);
				destroyed = true;
			}
			else if (this is Component c)
			{
				if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy && b.awoken) Host.Call(b, "OnDisable");
				if (c is MonoBehaviour m) Host.StopRoutines(m, null);
				if (c.awoken) Host.Call(c, "OnDestroy");
				c.gameObject.components.Remove(c);
				destroyed = true;
			}
			else destroyed = true;
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset, keep;
		bool active = true;
		Transform m_transform;
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			m_transform = new Transform();
			m_transform.gameObject = this;
			components.Add(m_transform);
			if (!asset) Host.objects.Add(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag that is not
		/// defined in the project.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == active) return;
			bool was = activeInHierarchy;
			if (!value && was) Deactivate();
			active = value;
			if (value && activeInHierarchy) Activate();
		}

		// Awake on first activation, then OnEnable, for this object and its active children.
		internal void Activate()
		{
			if (Host.building > 0 || asset) return;
			foreach (Component c in components.ToArray())
			{
				if (c.destroyed) continue;
				if (!c.awoken) { c.awoken = true; Host.Call(c, "Awake"); }
				if (c is Behaviour b && b.enabled && !c.destroyed && activeInHierarchy) Host.Call(b, "OnEnable");
			}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.Activate();
		}

		void Deactivate()
		{
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.Deactivate();
			foreach (Component c in components.ToArray())
			{
				if (c is Behaviour b && b.enabled && b.awoken) Host.Call(b, "OnDisable");
				if (c is MonoBehaviour m) Host.StopRoutines(m, null);
			}
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
		}
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			Collect(list);
			return list.ToArray();
		}
		void Collect<T>(List<T> list)
		{
			if (!activeInHierarchy && !asset) return;
			foreach (Component c in components)
				if (!c.destroyed && c is T t) list.Add(t);
			foreach (Transform child in transform.children) child.gameObject.Collect(list);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (c is RectTransform rt)
			{
				rt.Adopt(m_transform);
				components[components.IndexOf(m_transform)] = rt;
				m_transform = rt;
				return rt;
			}
			components.Add(c);
			// While Host.building is above zero, no Awake or OnEnable runs here, unlike Unity,
			// which calls them inside AddComponent on an active object.
			if (activeInHierarchy && Host.building == 0)
			{
				c.awoken = true;
				Host.Call(c, "Awake");
				if (c is Behaviour b && b.enabled && !c.destroyed) Host.Call(b, "OnEnable");
			}
			return c;
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i > 0 && t.parent != null && t.parent.name == parts[i - 1]) { t = t.parent; i--; }
				if (i == 0 && (!rooted || t.parent == null)) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, where Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(name, false);
			clone.active = false;
			clone.m_tag = m_tag;
			clone.transform.SetParentRaw(parent);
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			map[this] = clone;
			map[transform] = clone.transform;
			foreach (Component c in components)
			{
				if (c == transform) continue;
				Component copy = c.CloneFor(clone);
				clone.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(clone.transform, map);
			clone.active = active;
			return clone;
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		/// <summary>
		/// MemberwiseClone copies every field, private and non-serialized ones included, and the
		/// clone shares lists and arrays with the original; Unity's Instantiate copies only
		/// serialized fields and gives the clone its own lists and arrays.
		/// </summary>
		internal virtual Component CloneFor(GameObject owner)
		{
			var copy = (Component)ShallowCopy();
			copy.gameObject = owner;
			copy.awoken = false;
			if (copy is MonoBehaviour m) m.started = false;
			return copy;
		}

		// Fields that point into the cloned hierarchy point at the clones, as in Unity.
		internal void RemapReferences(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(this) is Object o && map.TryGetValue(o, out Object clone))
						f.SetValue(this, clone);
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform m_parent;
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return m_parent; }
			set { Vector3 p = position; Quaternion r = rotation; SetParentRaw(value); position = p; rotation = r; }
		}
		internal void SetParentRaw(Transform p)
		{
			if (m_parent != null) m_parent.children.Remove(this);
			m_parent = p;
			if (p != null) p.children.Add(this);
		}
		internal void Adopt(Transform old)
		{
			localPosition = old.localPosition;
			localRotation = old.localRotation;
			Transform p = old.m_parent;
			if (p != null) p.children[p.children.IndexOf(old)] = this;
			m_parent = p;
			children = old.children;
			foreach (Transform c in children) c.m_parent = this;
		}
		public Transform root { get { return m_parent == null ? this : m_parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 position
		{
			// No scale enters position, TransformPoint or InverseTransformPoint in this stub;
			// Unity's include the lossy scale.
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * p; }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
		}
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		// A child name or path below this transform; a path that starts with "/" begins at a root.
		public Transform Find(string name)
		{
			IEnumerable<Transform> level = children;
			if (name.StartsWith("/"))
			{
				level = Host.Roots();
				name = name.Substring(1);
			}
			Transform found = null;
			foreach (string part in name.Split('/'))
			{
				found = level.FirstOrDefault(t => t.name == part);
				if (found == null) return null;
				level = found.children;
			}
			return found;
		}
		public Transform FindChild(string name) { return Find(name); }
		public void DetachChildren() { foreach (Transform c in children.ToArray()) c.parent = null; }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (value == m_enabled) return;
				m_enabled = value;
				if (awoken && gameObject.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			return Host.StartRoutine(this, (IEnumerator)Host.Call(this, methodName), methodName);
		}
		public void StopCoroutine(string methodName) { Host.StopRoutines(this, methodName); }
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, due = Time.now + time }); }
		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
