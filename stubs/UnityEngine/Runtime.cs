// Stand-in for Unity's input, time, application, saved settings, resources and sound, with only
// the members that the game calls. What a player would see or hear is printed as a line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	
	public enum KeyCode {
		Escape,
	}
	
	// Holds what the host set for the current frame.
	public class Input {
		internal static bool mouseDown;
		internal static KeyCode? keyDown;
		
		public static Vector3 mousePosition { get; internal set; }
		
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}
		
		public static bool GetKeyDown(KeyCode key) {
			return keyDown == key;
		}
	}
	
	public class Time {
		public static float timeScale = 1.0f;
		
		public static float deltaTime {
			get { return Engine.STEP * timeScale; }
		}
	}
	
	public class Application {
		
		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.nextScene = name;
		}
		
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
		
		// Nothing is contacted.
		public static void OpenURL(string url) {
			Console.WriteLine("open URL: " + url);
		}
	}
	
	// Kept in memory for the run.
	public class PlayerPrefs {
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		
		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}
		
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}
	
	public class Random {
		private static System.Random random = new System.Random();
		
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
	
	// Reads the game's art under Resources/ beside the program.
	public class Resources {
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if(File.Exists(file + ".png")) {
				Texture texture = new Texture();
				texture.name = Path.GetFileName(path);
				return texture;
			}
			if(File.Exists(file + ".prefab")) {
				return new GameObject(Path.GetFileName(path), false);
			}
			return null;
		}
	}
	
	public class Texture : Object {
	}
	
	public class Material : Object {
		public Texture mainTexture;
	}
	
	// Plays until Stop or Pause when it loops, else for LENGTH seconds of real time.
	public class AudioSource : Behaviour {
		private const float LENGTH = 0.5f;
		
		public bool loop;
		private bool playing;
		private float playedAt;
		
		public bool isPlaying {
			get { return playing && (loop || Engine.time - playedAt < LENGTH); }
		}
		
		public void Play() {
			playing = true;
			playedAt = Engine.time;
			Console.WriteLine("sound: " + gameObject.name + " plays");
		}
		
		public void Stop() {
			playing = false;
		}
		
		public void Pause() {
			playing = false;
			Console.WriteLine("sound: " + gameObject.name + " paused");
		}
	}
	
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}
}
