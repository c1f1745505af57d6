// Stand-in for the Unity engine (UnityEngine): objects, components, the scene hierarchy, the frame loop
// and coroutines, with only the members that the game and the example call. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// No equality operator here, so a destroyed object still differs from null; Unity's Object
	/// compares equal to null once destroyed.
	/// </summary>
	public class Object
	{
		public string name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			owner.SendMessageUpwards(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		// Unity destroys at the end of the frame; here the object goes at once.
		public static void Destroy(Object obj)
		{
			DestroyImmediate(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			// Only a GameObject is removed, and a component passed in is ignored; Unity destroys
			// that component.
			GameObject go = obj as GameObject;
			if (go != null) {
				go.transform.SetParent(null, false);
				Engine.Remove(go);
			}
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent { get { return parentTransform; } }
		public int childCount { get { return children.Count; } }

		/// <summary>
		/// worldPositionStays is ignored and localPosition kept as it is; Unity, when it is true,
		/// changes the local values so the world position stays.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }
		public Rect rect { get { Vector2 size = offsetMax - offsetMin; return new Rect(offsetMin.x, offsetMin.y, size.x, size.y); } }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool alive = true;
		bool active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here; in Unity a plain GameObject gets a
			// Transform.
			transform = new RectTransform { owner = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeInHierarchy { get { return active && alive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component
		{
			if (typeof(T) == typeof(RectTransform)) {
				return (T)(Component)transform;
			}
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.owner = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				Engine.behaviours.Add(behaviour);
				if (activeInHierarchy) {
					Engine.Awake(behaviour);
				}
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children) {
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		public void SetActive(bool value)
		{
			// Only Awake is run on activation; Unity also calls OnEnable, and OnDisable on
			// deactivation, which this stub never does.
			active = value;
			if (activeInHierarchy) {
				Engine.Wake(this);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				Engine.Call(behaviour, methodName, value);
			}
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			for (Transform t = transform; t != null; t = t.parent) {
				t.gameObject.SendMessage(methodName, value);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The host's frame loop: Start, then Update, then coroutines, as Unity orders them in a frame.
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		public static void Tick(float seconds)
		{
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (MonoBehaviour behaviour in behaviours.ToList()) {
				if (!behaviour.started && behaviour.awoken && behaviour.isActiveAndEnabled) {
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToList()) {
				if (behaviour.started && behaviour.isActiveAndEnabled) {
					Call(behaviour, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToList()) {
				if (!routine.owner.gameObject.alive) {
					routines.Remove(routine);
				} else if (routine.frame < frame && Time.time >= routine.until && !(routine.body.Current is WWW && !((WWW)routine.body.Current).isDone)) {
					Step(routine);
				}
			}
		}

		// Unloads the scene: every object, behaviour and coroutine goes.
		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			routine.frame = frame;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.until = wait == null ? 0f : Time.time + wait.seconds;
		}

		internal static void Awake(MonoBehaviour behaviour)
		{
			behaviour.awoken = true;
			Call(behaviour, "Awake", null);
		}

		internal static void Wake(GameObject go)
		{
			foreach (MonoBehaviour behaviour in go.GetComponentsInChildren<MonoBehaviour>()) {
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy) {
					Awake(behaviour);
				}
			}
		}

		internal static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList()) {
				Remove(child.gameObject);
			}
			go.alive = false;
			objects.Remove(go);
			behaviours.RemoveAll(b => b.gameObject == go);
		}

		internal static void Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A method that is not found is skipped silently; Unity's SendMessage by default logs
			// an error when no component receives it.
			if (method != null) {
				ParameterInfo[] parameters = method.GetParameters();
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null : new object[] { value }, null);
			}
		}
	}
}
