// Stand-in for Unity's player loop and runtime services (Time, Input, Application, PlayerPrefs,
// Resources, Debug), and the small surface through which a host (the example, the tests) plays
// Unity's part: build objects, step frames, hand over contacts and touches, load levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public double due; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static int building, frame;
		internal static string pendingLevel;

		/// <summary>Builds a level: called with the level's name whenever the game loads one.</summary>
		public static Action<string> LevelLoader;
		/// <summary>The name of the level loaded last.</summary>
		public static string Level { get; private set; }

		/// <summary>Creates objects as a scene does: Awake and OnEnable run once all of them exist and are wired.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0)
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && go.activeSelf && !go.destroyed) go.Activate();
		}

		/// <summary>An object outside the scene, as a prefab is: Instantiate clones it into the scene.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, true);
		}

		/// <summary>Loads a level now: every object not kept by DontDestroyOnLoad ends, then LevelLoader builds it.</summary>
		public static void LoadLevel(string name)
		{
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keep) go.DestroyNow();
			pendingDestroys.RemoveAll(p => p.Key.destroyed);
			Level = name;
			Debug.Log("Level loaded: " + name);
			if (LevelLoader != null) Build(() => LevelLoader(name));
		}

		/// <summary>Calls a method by name on every script of the object, as Unity sends OnTriggerEnter and the like.</summary>
		public static void Send(GameObject target, string method, object argument = null)
		{
			if (!target.activeInHierarchy) return;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, method, argument);
		}

		public static void Press(string key) { held.Add(key); down.Add(key); }
		public static void Release(string key) { held.Remove(key); up.Add(key); }

		/// <summary>Runs one frame of the given length (in unscaled seconds).</summary>
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (MonoBehaviour m in Scripts())
				if (!m.started && Live(m)) { m.started = true; if (Call(m, "Start") is IEnumerator e) StartRoutine(m, e, null); }
			foreach (MonoBehaviour m in Scripts()) if (m.started && Live(m)) Call(m, "FixedUpdate");
			foreach (GameObject go in objects.ToArray())
			{
				var body = go.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && go.activeInHierarchy) go.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour m in Scripts()) if (m.started && Live(m)) Call(m, "Update");
			foreach (Invocation i in invokes.ToArray())
				if (i.due <= Time.now + 1e-5) { invokes.Remove(i); if (i.owner) Call(i.owner, i.method); }
			foreach (Coroutine c in routines.ToArray())
				if (!c.done && c.Ready()) c.Advance();
			routines.RemoveAll(c => c.done);
			foreach (MonoBehaviour m in Scripts()) if (m.started && Live(m)) Call(m, "LateUpdate");
			foreach (var p in pendingDestroys.ToArray())
				if (p.Value <= Time.now + 1e-5) { pendingDestroys.Remove(p); p.Key.DestroyNow(); }
			down.Clear();
			up.Clear();
			if (pendingLevel != null) LoadLevel(pendingLevel);
		}

		/// <summary>Runs frames of the given length for the given time (unscaled seconds).</summary>
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Step(frame);
		}

		/// <summary>Ends every object and resets time, input and PlayerPrefs, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear(); pendingDestroys.Clear(); routines.Clear(); invokes.Clear(); assets.Clear();
			held.Clear(); down.Clear(); up.Clear();
			Gizmos.lines.Clear();
			PlayerPrefs.prefs.Clear();
			pendingLevel = null; Level = null; LevelLoader = null;
			Time.now = 0; Time.deltaTime = 0; Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
		}

		/// <summary>The objects at the top of the scene.</summary>
		public static IEnumerable<Transform> Roots() { return objects.Where(g => g.transform.parent == null).Select(g => g.transform); }
		/// <summary>Every script in the scene.</summary>
		public static List<MonoBehaviour> Scripts()
		{
			return objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().Where(m => !m.destroyed).ToList();
		}

		static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		// Finds a method by name, whatever its access, as Unity does; passes the argument when it takes one.
		internal static object Call(Component target, string name, object argument = null)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1).OrderByDescending(mi => mi.GetParameters().Length).FirstOrDefault();
				methods[(type, name)] = method;
			}
			if (method == null || method.DeclaringType.Assembly == typeof(Host).Assembly) return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { argument };
			try { return method.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException, target); return null; }
		}

		// As Unity's console does, a script's exception is printed (type, message, the script's frame) and the frame goes on.
		internal static void LogException(Exception e, Component source)
		{
			var trace = new System.Diagnostics.StackTrace(e, true);
			var frame = trace.GetFrames().FirstOrDefault(f => f.GetMethod()?.DeclaringType?.Assembly == source.GetType().Assembly);
			string at = frame == null ? source.GetType().Name : frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name
				+ (frame.GetFileName() == null ? "" : " (at " + System.IO.Path.GetFileName(frame.GetFileName()) + ":" + frame.GetFileLineNumber() + ")");
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + at);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			routines.Add(c);
			c.Advance();
			return c;
		}
		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in routines)
				if (ReferenceEquals(c.owner, owner) && (name == null || c.name == name)) c.done = true;
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool done;
		object wait;
		double wake;
		int frame;

		internal bool Ready()
		{
			if (!owner || !owner.gameObject.activeInHierarchy) { done = true; return false; }
			if (wait is Coroutine c) return c.done;
			if (wait is WaitForSeconds) return Time.now >= wake - 1e-5;
			return Host.frame > frame;
		}

		internal void Advance()
		{
			try { if (!routine.MoveNext()) { done = true; return; } }
			catch (Exception e) { done = true; Host.LogException(e, owner); return; }
			wait = routine.Current;
			frame = Host.frame;
			if (wait is WaitForSeconds w) wake = Time.now + w.seconds;
			else if (wait is IEnumerator nested) wait = Host.StartRoutine(owner, nested, null);
		}
	}

	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Input
	{
		public static bool GetKey(string name) { return Host.held.Contains(name); }
		public static bool GetKeyDown(string name) { return Host.down.Contains(name); }
		public static bool GetKeyUp(string name) { return Host.up.Contains(name); }
		/// <summary>The device's tilt; the host sets it.</summary>
		public static Vector3 acceleration { get; set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
	}

	public class Event
	{
		public static Event current { get; set; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string level;
		public bool allowSceneActivation
		{
			get { return Host.pendingLevel == level; }
			set { if (value) Host.pendingLevel = level; }
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static AsyncOperation LoadLevelAsync(string name) { return new AsyncOperation { level = name }; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
	}

	public static class Resources
	{
		// The prefabs are art that is not in the repository: a blank object of that name stands in.
		public static Object Load(string path)
		{
			if (!Host.assets.TryGetValue(path, out GameObject go)) Host.assets[path] = go = Host.Prefab(path);
			return go;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		/// <summary>The ends of the lines drawn, in pairs, as the editor's scene view would show them (for the host).</summary>
		public static readonly List<Vector3> lines = new List<Vector3>();
		public static void DrawLine(Vector3 from, Vector3 to) { lines.Add(from); lines.Add(to); }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
