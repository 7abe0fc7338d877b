// Stand-in for the Unity engine, not the engine: the engine's part that the host drives (frames,
// contacts, time, input, coroutines, quit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();

		// Empties the scene and sets the clock, input and settings back, as a new run starts.
		public static void Reset() {
			objects.Clear();
			destroys.Clear();
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Input.Reset();
			Application.quitRequested = false;
			RenderSettings.fogDensity = 0;
		}

		// Runs one frame of the given seconds: Awake, Start, FixedUpdate, Update, coroutines, then the destroys.
		public static void Frame(float seconds) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (var behaviour in Behaviours())
				if (!behaviour.awake) {
					behaviour.awake = true;
					Call(behaviour, "Awake");
				}
			foreach (var behaviour in Behaviours())
				if (behaviour.enabled && !behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (var behaviour in Behaviours()) if (behaviour.enabled) Call(behaviour, "FixedUpdate");
			foreach (var behaviour in Behaviours()) if (behaviour.enabled) Call(behaviour, "Update");
			foreach (var behaviour in Behaviours()) behaviour.RunCoroutines();
			foreach (var o in destroys) {
				if (o is GameObject gameObject) {
					objects.Remove(gameObject);
					foreach (var component in gameObject.components) component.destroyed = true;
				}
				else if (o is Component component) component.gameObject.components.Remove(component);
				o.destroyed = true;
			}
			destroys.Clear();
		}

		// A contact: each object gets OnTriggerEnter with the other's Collider.
		public static void Touch(GameObject a, GameObject b) {
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
		}

		static MonoBehaviour[] Behaviours() {
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
		}

		// Finds the method by name, as the engine does; null when the script has none.
		internal static object Call(MonoBehaviour behaviour, string methodName, params object[] args) {
			var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class YieldInstruction {
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction {
		readonly IEnumerator routine;
		internal readonly string methodName;
		internal bool done;
		object waitingOn;
		float resumeAt;
		int yieldFrame;

		internal Coroutine(IEnumerator routine, string methodName) {
			this.routine = routine;
			this.methodName = methodName;
		}

		// A yielded Coroutine waits for its end, WaitForSeconds for game time, anything else for the next frame.
		internal bool ready {
			get {
				if (waitingOn is Coroutine coroutine) return coroutine.done;
				if (waitingOn is WaitForSeconds) return Time.time >= resumeAt;
				return Time.frameCount > yieldFrame;
			}
		}

		internal void Resume() {
			if (!routine.MoveNext()) {
				done = true;
				return;
			}
			waitingOn = routine.Current;
			yieldFrame = Time.frameCount;
			if (waitingOn is WaitForSeconds wait) resumeAt = Time.time + wait.seconds;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	// The host sets what is held; the scripts read it.
	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) {
			return axes.GetValueOrDefault(axisName);
		}

		public static bool GetButton(string buttonName) {
			return buttons.Contains(buttonName);
		}

		public static bool GetKey(KeyCode key) {
			return keys.Contains(key);
		}

		public static bool GetKey(string name) {
			return GetKey(Enum.Parse<KeyCode>(name, true));
		}

		public static void SetAxis(string axisName, float value) {
			axes[axisName] = value;
		}

		public static void SetButton(string buttonName, bool held) {
			if (held) buttons.Add(buttonName);
			else buttons.Remove(buttonName);
		}

		public static void SetKey(KeyCode key, bool held) {
			if (held) keys.Add(key);
			else keys.Remove(key);
		}

		internal static void Reset() {
			axes.Clear();
			buttons.Clear();
			keys.Clear();
		}
	}

	public static class Application {
		// Set by Quit, for the host's loop to end.
		public static bool quitRequested { get; internal set; }

		public static void Quit() {
			quitRequested = true;
		}
	}
}
