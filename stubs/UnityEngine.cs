// Stand-in for the Unity engine, with Engine.Frame as its frame loop.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class UnityNames {
		extension(Vector3) {
			public static Vector3 up => Vector3.UnitY;
			public static Vector3 down => -Vector3.UnitY;
			public static Vector3 left => -Vector3.UnitX;
			public static Vector3 right => Vector3.UnitX;
			public static Vector3 forward => Vector3.UnitZ;
			public static Vector3 back => -Vector3.UnitZ;
		}
		extension(Quaternion) {
			public static Quaternion identity => Quaternion.Identity;
			public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
		}
	}

	public struct Color { public float a; }
	public static class Time { public static float deltaTime, time; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public class Object {
		public string name;
		float destroyTime = float.PositiveInfinity;
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
			new(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
		public static void Destroy(Object obj, float t) => obj.destroyTime = Time.time + t;
		public static implicit operator bool(Object obj) => obj is not null && Time.time < obj.destroyTime;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only sets the flag: unlike Unity, components of an inactive object still get Start and
		/// Update.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// Also finds inactive objects, unlike Unity, whose GameObject.Find returns only active
		/// ones.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Engine.Step(routine); }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void LookAt(Vector3 point, Vector3? worldUp = null) =>
			rotation = Quaternion.CreateFromRotationMatrix(System.Numerics.Matrix4x4.CreateWorld(Vector3.Zero, position - point, worldUp ?? Vector3.up));
	}

	public class Camera : Component {
		public static Camera main;
		void Awake() => main = this;
	}

	public class Rigidbody : Component { public bool isKinematic; }

	public class Animator : Component {
		readonly Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	public record WaitForSeconds(float seconds);
	public class AsyncOperation { }

	public static class Engine {
		internal static readonly List<GameObject> objects = new();
		internal static readonly List<(IEnumerator routine, float resumeTime)> routines = new();

		public static void Frame(float deltaTime) {
			Time.time += Time.deltaTime = deltaTime;
			objects.RemoveAll(o => !o);
			foreach (var component in objects.ToList().SelectMany(o => o.components)) {
				if (!component.started) {
					component.started = true;
					if (Call(component, "Start") is IEnumerator routine) Step(routine);
				}
				Call(component, "Update");
			}
			var due = routines.FindAll(r => Time.time > r.resumeTime);
			routines.RemoveAll(due.Contains);
			due.ForEach(r => Step(r.routine));
		}

		internal static void Step(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		/// <summary>
		/// Looks only for non-public methods, so a public Awake, Start or Update is never called,
		/// unlike in Unity.
		/// </summary>
		internal static object Call(Component component, string method) =>
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

namespace UnityEngine.UI {
	/// <summary>
	/// enabled starts false here, unlike a new Unity Image, which starts enabled.
	/// </summary>
	public class Image : Component { public bool enabled; public Color color; public float fillAmount; }
}

namespace UnityEngine.AI {
	public class NavMeshAgent : Component {
		Vector3? destination;
		public void SetDestination(Vector3 target) => destination = target;
		/// <summary>
		/// Jumps straight to the destination on the next Update, unlike Unity's agent, which moves
		/// along a path over many frames.
		/// </summary>
		void Update() { if (destination is Vector3 target) transform.position = target; }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static Action[] scenes;
		/// <summary>
		/// Builds the scene at once and returns an empty operation, unlike Unity, which loads over
		/// later frames.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) {
			Engine.objects.Clear();
			Engine.routines.Clear();
			scenes[sceneBuildIndex]();
			return new();
		}
	}
}
