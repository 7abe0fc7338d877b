// Stand-in for the Unity engine, not the engine: Object, GameObject and the component classes that
// scripts derive from, with the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for a destroyed object, as `if (soundFX)` expects.
		public static implicit operator bool(Object o) {
			return o is not null && !o.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object o) {
			if (o) Engine.destroys.Add(o);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// By class name, from the scripts or from the engine.
		public Component AddComponent(string className) {
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				var type = assembly.GetType(className) ?? assembly.GetType("UnityEngine." + className);
				if (type != null) return AddComponent(type);
			}
			throw new ArgumentException("No component class named " + className);
		}

		public Component AddComponent(Type type) {
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.type) == null) AddComponent(require.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public bool CompareTag(string tag) {
			return this.tag == tag;
		}

		// Calls the method on each script of the object; one that returns IEnumerator runs as a coroutine.
		public void SendMessage(string methodName, object value) {
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				if (Engine.Call(behaviour, methodName, value) is IEnumerator routine) behaviour.StartCoroutine(routine);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public static void print(object message) {
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			return Begin(routine, null);
		}

		public Coroutine StartCoroutine(string methodName, object value) {
			return Begin((IEnumerator)Engine.Call(this, methodName, value), methodName);
		}

		// Stops the coroutines started under that name.
		public void StopCoroutine(string methodName) {
			foreach (var coroutine in coroutines)
				if (coroutine.methodName == methodName) coroutine.done = true;
		}

		// Runs at once up to the first yield.
		Coroutine Begin(IEnumerator routine, string methodName) {
			var coroutine = new Coroutine(routine, methodName);
			coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}

		internal void RunCoroutines() {
			foreach (var coroutine in coroutines.ToArray())
				if (!coroutine.done && coroutine.ready) coroutine.Resume();
			coroutines.RemoveAll(coroutine => coroutine.done);
		}
	}
}
