// Stand-in for the part of the Unity player that runs the game: scenes built by the host, a frame
// loop that calls the behaviours' messages by name, coroutines, and the application's pause.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	
	public class Engine {
		public const float STEP = 0.02f;
		
		// Seconds of real time since the start, whatever the timeScale.
		internal static float time;
		public static bool quit;
		
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Behaviour, IEnumerator>> coroutines = new List<KeyValuePair<Behaviour, IEnumerator>>();
		internal static string nextScene;
		
		private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static HashSet<Behaviour> awoken = new HashSet<Behaviour>();
		private static HashSet<Behaviour> started = new HashSet<Behaviour>();
		
		public static IEnumerable<GameObject> Objects {
			get { return objects; }
		}
		
		public static void Register(string scene, Action build) {
			scenes[scene] = build;
		}
		
		// The old scene's objects go, and the builder registered for the name makes the new one,
		// awoken and started before it is first seen.
		public static void Load(string scene) {
			objects.Clear();
			coroutines.Clear();
			awoken.Clear();
			started.Clear();
			nextScene = null;
			Console.WriteLine("scene: " + scene);
			scenes[scene]();
			Send("Awake", awoken);
			Send("Start", started);
		}
		
		public static void Frame() {
			time += STEP;
			List<KeyValuePair<Behaviour, IEnumerator>> running = new List<KeyValuePair<Behaviour, IEnumerator>>(coroutines);
			Send("Awake", awoken);
			Send("Start", started);
			Send("Update", null);
			foreach(KeyValuePair<Behaviour, IEnumerator> routine in running) {
				if(routine.Key.gameObject.activeInHierarchy && !routine.Value.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
			Input.mouseDown = false;
			Input.keyDown = null;
			if(nextScene != null) {
				Load(nextScene);
			}
		}
		
		public static void Tap(Vector3 position) {
			Input.mouseDown = true;
			Input.mousePosition = position;
			Frame();
		}
		
		public static void Key(KeyCode key) {
			Input.keyDown = key;
			Frame();
		}
		
		public static void Pause(bool pauseStatus) {
			Send("OnApplicationPause", null, pauseStatus);
		}
		
		// Calls the message on each behaviour of the active objects; with once, a behaviour gets it
		// a single time, Awake even when disabled.
		private static void Send(string message, HashSet<Behaviour> once, params object[] args) {
			foreach(GameObject go in objects.ToArray()) {
				if(!go.activeInHierarchy) continue;
				foreach(Component component in go.Components.ToArray()) {
					Behaviour behaviour = component as Behaviour;
					if(behaviour == null || !(behaviour.enabled || message == "Awake")) continue;
					if(once != null && !once.Add(behaviour)) continue;
					MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if(method != null) {
						method.Invoke(behaviour, args);
					}
				}
			}
		}
	}
}
