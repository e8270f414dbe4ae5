using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game with the example's own scene builders and runs its frames, as the program does.
/// </summary>
public class Game {
	public StringWriter output = new StringWriter();
	
	public Game(int language, bool ads) {
		Console.SetOut(output);
		Time.timeScale = 1.0f;
		Engine.quit = false;
		Scenes.language = language;
		Scenes.ads = ads;
		Scenes.Start();
	}
	
	public static T Find<T>(string name) where T : Component {
		return Engine.Objects.First(go => go.name == name).GetComponent<T>();
	}
	
	// Runs frames until the condition holds, for at most the given seconds.
	public static bool Until(Func<bool> condition, float seconds = 10.0f) {
		for(float t=0.0f; !condition() && t<seconds; t+=Engine.STEP) {
			Engine.Frame();
		}
		return condition();
	}
	
	public static void Wait(float seconds) {
		Until(() => false, seconds);
	}
	
	public static bool In(string scene) {
		return Engine.Objects.Any(go => go.name == scene + "Manager");
	}
}
