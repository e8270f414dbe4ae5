/*
 * Starts the game from the command line, then runs it from commands read one a line. The
 * `--language N` and `--ads` flags are copied into Scenes before `Scenes.Start` builds and loads
 * Title. Each later line becomes a command, looked up by its first word and its word count, that
 * clicks, taps, presses Escape, runs frames, pauses or prints the scene. Reading stops at end of
 * input or once `Engine.quit` is set.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game as the Unity player would: the Title scene first, then frames, touches and
/// button clicks from the commands typed one a line.
/// </summary>
public class Program {
	
	public static void Main(string[] args) {
		for(int i=0; i<args.Length; i++) {
			if(args[i] == "--language" && i+1 < args.Length) {
				// `++i` consumes the value, so it is not read again as a flag; a non-number
				// throws.
				Scenes.language = int.Parse(args[++i]);
			} else if(args[i] == "--ads") {
				Scenes.ads = true;
			}
		}
		Scenes.Start();
		
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0) continue;
			
			// Joining name and word count makes a wrong count fall to the help text: "tap 1 2"
			// matches "tap 3", "tap 1" does not.
			switch(words[0] + " " + words.Length) {
			case "click 2":
				Scenes.Click(words[1]);
				break;
			case "tap 3":
				Engine.Tap(new Vector3(Number(words[1]), Number(words[2]), 0.0f));
				break;
			case "key 2":
				if(words[1] == "escape") {
					Engine.Key(KeyCode.Escape);
				} else {
					Console.WriteLine("unknown key: " + words[1]);
				}
				break;
			case "wait 2":
				// About SECONDS divided by `Engine.STEP` frames run, e.g. `wait 0.1` gives roughly
				// 5, ending early once the game quits.
				for(float t=0.0f; t<Number(words[1]) && !Engine.quit; t+=Engine.STEP) {
					Engine.Frame();
				}
				break;
			case "pause 1":
				Engine.Pause(true);
				break;
			case "resume 1":
				Engine.Pause(false);
				break;
			case "show 1":
				Scenes.Show();
				break;
			default:
				Console.WriteLine("commands: click NAME, tap X Y, key escape, wait SECONDS, pause, resume, show");
				break;
			}
		}
	}
	
	private static float Number(string word) {
		// InvariantCulture makes "0.5" parse the same under any system locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
