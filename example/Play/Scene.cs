using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's levels in code, as Unity's scenes would: the objects under the names the
/// scripts look up, with their components and Inspector fields.
/// </summary>
public static class Scene
{
	/// <summary>Builds the named level; set as Host.LevelLoader.</summary>
	public static void Load(string level)
	{
		switch (level)
		{
			case "Splash": Splash(); break;
			case "Loading": Loading(); break;
			case "main": City(); break;
		}
		WireAll();
	}

	/// <summary>An object under its path of names ("a/b/c"), made where missing.</summary>
	public static GameObject Make(string path)
	{
		Transform parent = null;
		foreach (string name in path.Split('/'))
		{
			Transform found = parent != null ? parent.Find(name) : Host.Roots().FirstOrDefault(t => t.name == name);
			if (found == null)
			{
				found = new GameObject(name).transform;
				found.parent = parent;
			}
			parent = found;
		}
		return parent.gameObject;
	}

	/// <summary>Adds a component to the object at the path.</summary>
	public static T Add<T>(string path) where T : Component
	{
		return Make(path).AddComponent<T>();
	}

	public static void Splash()
	{
		// A new object, as each load of the scene makes one: the kept hub must not get a second BGSound.
		var sound = new GameObject("ForSound").AddComponent<BGSound>();
		var shop = Add<shopscene>("Menu");
		shop.Big_Gun = new[] { Add<RawImage>("Menu/gun1"), Add<RawImage>("Menu/gun2"), Add<RawImage>("Menu/gun3") };
	}

	public static void Loading()
	{
		Add<LoadingCanvas>("LoadingCanvas");
	}

	public static void City()
	{
		Add<Timer>("MapCamera");
		var handle = Add<gamehandle>("MapCamera");
		handle.MisionPLAYLevelImage = Enumerable.Range(0, 25).Select(i => new Texture()).ToArray();
		handle.levelcompoletedCANVAS = Add<Canvas>("levelcompoleted");
		handle.levelcompoletedCANVAS.enabled = false;

		var hero = Add<Hero>("final_city");
		GameObject player = Make("mainPlayer");
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		var damage = player.AddComponent<PlayerDamage>();
		damage.health = 100;
		var walk = player.AddComponent<joystickwalk>();
		var controller = player.AddComponent<Controller3DExample>();
		walk.JoyObject = controller.JoyObject = Make("joystick/knob").transform;
		walk.bullObject = Make("mainPlayer/GameObject");
		walk.bullObject.AddComponent<Animation>();
		Add<FireBullet>("mainPlayer/GameObject/SpawnPoint");
		hero.MainPlayer = player;
		hero.joystick = damage.joystick = Make("joystick");

		Add<PlayAreaUIControl>("playarea");
		Add<Animation>("playarea/missionplay");
		Add<GoogleMobileAdsDemoScript>("Ads");

		var car = Add<Car1>("AI_Car_1");
		car.gameObject.AddComponent<Rigidbody>();
		car.gameObject.AddComponent<Car1Acc>();
		car.RearRightWheel = Add<WheelCollider>("AI_Car_1/collider/RR (1)");
		car.RearLeftWheel = Add<WheelCollider>("AI_Car_1/collider/RL (1)");
		Add<cskid>("AI_Car_1/collider/RR (1)");
		Add<cskid>("AI_Car_1/collider/RL (1)");
		// Its path: the group, 4 ahead of the car, and its children, the waypoints.
		car.pathGroup = Make("AI_Car_1_path").transform;
		car.pathGroup.position = new Vector3(0, 0, 4);
		Make("AI_Car_1_path/wp1").transform.position = new Vector3(4, 0, 8);
		Make("AI_Car_1_path/wp2").transform.position = new Vector3(8, 0, 4);
		// The door, whose "car_open" plays as the player gets in and where he gets out.
		hero.mainOJK = Add<Animation>("AI_Car_1/Cube_car1").gameObject;

		var camera = Add<Camera>("Main Camera");
		camera.tag = "MainCamera";
		camera.gameObject.AddComponent<CamHandle>();
	}

	/// <summary>
	/// Gives every Inspector field that the level left empty a fresh object of its type, as a
	/// scene with every reference assigned would: a child of the script's object, named after the
	/// field (an array gets six). A field typed as a script takes that script where the level has one.
	/// </summary>
	public static void WireAll()
	{
		foreach (MonoBehaviour script in Host.Scripts().ToArray())
			Wire(script);
	}

	static void Wire(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(script) != null) continue;
			Type type = field.FieldType;
			if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
			{
				var array = Array.CreateInstance(type.GetElementType(), 6);
				for (int i = 0; i < 6; i++) array.SetValue(Fresh(script, type.GetElementType(), field.Name + " " + i), i);
				field.SetValue(script, array);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
				field.SetValue(script, Fresh(script, type, field.Name));
		}
	}

	static object Fresh(MonoBehaviour owner, Type type, string name)
	{
		if (typeof(MonoBehaviour).IsAssignableFrom(type))
		{
			var existing = Host.Scripts().FirstOrDefault(type.IsInstanceOfType);
			if (existing != null) return existing;
		}
		if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
			return Activator.CreateInstance(type);
		var go = new GameObject(name);
		go.transform.parent = owner.transform;
		if (type == typeof(GameObject)) return go;
		if (type == typeof(Transform)) return go.transform;
		var component = go.AddComponent(type);
		if (component is MonoBehaviour script) Wire(script);
		return component;
	}
}
