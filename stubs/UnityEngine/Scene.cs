// Stand-in for the Unity engine, not the engine: a plain scene of named objects and their components,
// with Unity's life cycle, coroutines and a plain physics step, run one frame at a time by Scene.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj) => obj.Remove();

		internal virtual void Remove() { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			Scene.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Scene.loading.Add(behaviour);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>Calls the method on every behaviour of this object, as the physics engine does for contacts.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Scene.Call(behaviour, methodName, value);
		}

		public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(o => o.tag == tag).ToArray();

		internal override void Remove()
		{
			Scene.objects.Remove(this);
			foreach (Component component in components.ToList())
				component.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal override void Remove()
		{
			gameObject.components.Remove(this);
			Scene.loading.Remove(this as MonoBehaviour);
			Scene.coroutines.RemoveAll(c => c.owner == this);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Scene.Step(new Scene.Coroutine { owner = this, routine = routine });
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Stand-in only: the loaded scene, its game time, and the frame loop that Unity runs.</summary>
	public static class Scene
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> loading = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal static double time;

		/// <summary>Advances the game by one frame: load, Update, coroutines, physics, then OnGUI.</summary>
		public static void Frame(float seconds)
		{
			time += seconds;
			Input.reset = false;
			List<MonoBehaviour> loaded = loading.ToList();
			loading.Clear();
			// UnityScript put a script's top-level code into Main, which Unity calls on load.
			foreach (string method in new[] { "Awake", "Main", "Start" })
				loaded.ForEach(behaviour => Call(behaviour, method));
			CallAll("Update");
			foreach (Coroutine coroutine in coroutines.Where(c => c.resumeAt <= time).ToList())
				if (coroutines.Contains(coroutine))
					Step(coroutine);
			foreach (GameObject obj in objects)
				foreach (Rigidbody body in obj.components.OfType<Rigidbody>())
					obj.transform.position = obj.transform.position + body.velocity * seconds;
			GUI.drawn.Clear();
			CallAll("OnGUI");
		}

		/// <summary>Empties the scene and sets time and input back, so each run starts clean.</summary>
		public static void Clear()
		{
			objects.Clear();
			loading.Clear();
			coroutines.Clear();
			time = 0;
			Input.held.Clear();
			GUI.drawn.Clear();
		}

		internal static void Step(Coroutine coroutine)
		{
			coroutines.Remove(coroutine);
			if (!coroutine.routine.MoveNext())
				return;
			coroutine.resumeAt = time + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
			coroutines.Add(coroutine);
		}

		static void CallAll(string method)
		{
			foreach (GameObject obj in objects.ToList())
				foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().Except(loading).ToList())
					Call(behaviour, method);
		}

		/// <summary>Calls a message method by name, private ones too; one that returns an IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length)
				return;
			if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				behaviour.StartCoroutine(routine);
		}
	}
}
