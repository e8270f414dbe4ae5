/*
 * Builds in code the Title, Loading and Main scenes. `Start` registers one builder per scene name
 * with Engine and loads Title. Each builder creates objects, which join the current scene, and
 * fills the managers' fields, arrays and button handlers. `language` and `ads` are static and are
 * copied into TitleManager each time Title is built. `Click` and `Show` let the command-line host
 * press a button by name and print what is visible.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds in code the objects that the Title, Loading and Main scenes hold, with their public
/// fields, tags, colliders and button handlers wired as the editor would.
/// </summary>
public class Scenes {
	
	// serialized on TitleManager in the Title scene
	public static int language;
	/// <summary>
	/// Read only inside `BuildTitle`, so it must be set before `Start` or before Title is built
	/// again.
	/// </summary>
	public static bool ads;
	
	public static void Start() {
		Engine.Register(Constances.SCENES.TITLE, BuildTitle);
		Engine.Register(Constances.SCENES.LOADING, BuildLoading);
		Engine.Register(Constances.SCENES.MAIN, BuildMain);
		// Every builder is registered before this Load, since Load looks its builder up by name.
		Engine.Load(Constances.SCENES.TITLE);
	}
	
	/// <summary>
	/// The GameObject constructor adds the object to `Engine.objects`, so it belongs to the scene
	/// being built. A parent makes its `activeInHierarchy` follow the parent's.
	/// </summary>
	private static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject(name);
		if(parent != null) {
			go.transform.parent = parent.transform;
		}
		return go.AddComponent<T>();
	}
	
	/// <summary>
	/// `UIButton.Click` calls `onClick`, so the handler runs only when that click is accepted.
	/// </summary>
	private static UIButton Button(string name, Action onClick, GameObject parent = null) {
		UIButton button = Add<UIButton>(name, parent);
		button.onClick = onClick;
		return button;
	}
	
	private static void BuildTitle() {
		TitleManager title = Add<TitleManager>("TitleManager");
		title.language = language;
		title.inAdvertisement = ads;
		title.titleKor = new GameObject("title_kor");
		title.titleEng = new GameObject("title_eng");
		title.label_advertisementAlert = Add<UILabel>("label_advertisementAlert");
		// Only privacy's object is stored on the manager; the start button is reached solely
		// through its handler.
		title.button_privacy = Button("privacy", title.PressPrivacy).gameObject;
		Button("start", title.PlayContent);
		title.button_Sounds = new UIButton[3];
		for(int i=0; i<title.button_Sounds.Length; i++) {
			UIButton button = Add<UIButton>("sound" + (i+1));
			// `button` is declared inside the loop, so each lambda captures its own button rather
			// than the last one.
			button.onClick = () => title.SetSoundButtonState(button);
			title.button_Sounds[i] = button;
		}
		title.sound_touch = Add<AudioSource>("sound_touch");
		
		title.panel_Parental = new GameObject("panel_Parental");
		// The panel goes inactive before its children are added. Its answers and close button then
		// refuse clicks and stay out of `Show` until the panel is activated.
		title.panel_Parental.SetActive(false);
		title.label_QuestionNumber1 = Add<UILabel>("label_QuestionNumber1", title.panel_Parental);
		title.label_symbol = Add<UILabel>("label_symbol", title.panel_Parental);
		title.label_QuestionNumber2 = Add<UILabel>("label_QuestionNumber2", title.panel_Parental);
		title.label_answers = new UILabel[4];
		for(int i=0; i<title.label_answers.Length; i++) {
			UIButton answer = Button("answer" + (i+1), title.PressAnswer, title.panel_Parental);
			// The label is a child of its answer button, so a test can climb from the label via
			// `transform.parent` to the UIButton.
			title.label_answers[i] = Add<UILabel>("label_answer" + (i+1), answer.gameObject);
		}
		Button("close", title.PressBack, title.panel_Parental);
	}
	
	private static void BuildLoading() {
		LoadingManager loading = Add<LoadingManager>("LoadingManager");
		loading.loadingKor = new GameObject("loading_kor");
		loading.loadingEng = new GameObject("loading_eng");
	}
	
	private static void BuildMain() {
		MainManager main = Add<MainManager>("MainManager");
		CharacterManager manager = Add<CharacterManager>("CharacterManager");
		main.characterManager = manager;
		main.button_back = Button("back", main.PressButtonBack);
		main.labels_name = new UILabel[3];
		for(int i=0; i<main.labels_name.Length; i++) {
			main.labels_name[i] = Add<UILabel>("label_name" + (i+1));
			// Places the labels at x = -4, 0 and 4 for i = 0, 1 and 2, all at y = 3.
			main.labels_name[i].transform.localPosition = new Vector3(-4.0f + 4.0f * i, 3.0f, 0.0f);
			main.labels_name[i].enabled = false;
		}
		main.backgroundSound = Add<AudioSource>("backgroundSound");
		// A looping source reports `isPlaying` until Stop or Pause, not just for a short time
		// after Play.
		main.backgroundSound.loop = true;
		main.sound_hit = Add<AudioSource>("sound_hit");
		main.sound_click = Add<AudioSource>("sound_click");
		main.sound_touch = Add<AudioSource>("sound_touch");
		
		// `Show` reads `mates[i]` for each character, so this array must be at least as long as
		// `arrayCharacter`.
		manager.mates = new Material[]{new Material(), new Material(), new Material()};
		manager.initialPosition = new GameObject("initialPosition").transform;
		// Characters start at x = -10 and escape to x = 10.
		manager.initialPosition.localPosition = new Vector3(-10.0f, 0.0f, 0.0f);
		manager.escapePosition = new GameObject("escapePosition").transform;
		manager.escapePosition.localPosition = new Vector3(10.0f, 0.0f, 0.0f);
		manager.arrayCharacter = new Character[3];
		for(int i=0; i<manager.arrayCharacter.Length; i++) {
			manager.arrayCharacter[i] = Add<Character>("character" + (i+1));
			manager.arrayCharacter[i].gameObject.tag = Constances.TAGS.CHARACTER;
			// The 2 by 2 box is hit by a tap within 1 unit of the character's centre on each axis,
			// and only while the character is active.
			manager.arrayCharacter[i].gameObject.AddComponent<BoxCollider2D>().size = new Vector2(2.0f, 2.0f);
			manager.arrayCharacter[i].gameObject.SetActive(false);
		}
		manager.soundObjects = new GameObject("soundObjects");
		for(int i=0; i<Constances.ANIMALS.MAX_ANIMAL; i++) {
			// One sound per animal is named by its English name. A test can therefore find it from
			// an English label's text.
			Add<AudioSource>(Constances.GetAnimalsName(Constances.LANGUAGE.ENGLISH, i), manager.soundObjects);
		}
		manager.sound_appear = Add<AudioSource>("sound_appear");
	}
	
	public static void Click(string name) {
		// The first object with this name and a UIButton wins; later duplicates are never tried.
		foreach(GameObject go in Engine.Objects) {
			UIButton button = go.GetComponent<UIButton>();
			if(go.name == name && button != null) {
				// Click returns false when the button is disabled or sits under an inactive
				// object. Either way the search ends here.
				if(!button.Click()) {
					Console.WriteLine("click " + name + ": not delivered, the button is inactive or disabled");
				}
				return;
			}
		}
		Console.WriteLine("click " + name + ": no such button");
	}
	
	// A line for each thing a player would see.
	public static void Show() {
		foreach(GameObject go in Engine.Objects) {
			// An object that is inactive itself or under an inactive parent prints nothing.
			if(!go.activeInHierarchy) continue;
			UILabel label = go.GetComponent<UILabel>();
			if(label != null && label.enabled) {
				Console.WriteLine("label " + go.name + ": " + label.text);
			}
			UIButton button = go.GetComponent<UIButton>();
			if(button != null) {
				// Prints e.g. "button sound2: Disabled, takes no click" for a chosen sound button.
				Console.WriteLine("button " + go.name + ": " + button.state + (button.enabled ? "" : ", takes no click"));
			}
			TitleManager title = go.GetComponent<TitleManager>();
			if(title != null) {
				Shown(title.titleKor, title.titleEng);
			}
			LoadingManager loading = go.GetComponent<LoadingManager>();
			if(loading != null) {
				Shown(loading.loadingKor, loading.loadingEng);
			}
			CharacterManager manager = go.GetComponent<CharacterManager>();
			// `manager != null` in the condition makes the loop run only on the CharacterManager's
			// object.
			for(int i=0; manager != null && i<manager.arrayCharacter.Length; i++) {
				Texture texture = manager.mates[i].mainTexture;
				Console.WriteLine(manager.arrayCharacter[i].gameObject.name + " at " + manager.arrayCharacter[i].transform.position + ": " + (texture == null ? "no texture" : texture.name));
			}
		}
	}
	
	private static void Shown(params GameObject[] objects) {
		foreach(GameObject go in objects) {
			// Uses `activeSelf`, so only the object's own flag counts, not its parents'.
			if(go.activeSelf) {
				Console.WriteLine("shown: " + go.name);
			}
		}
	}
}
