/*
 * Plays the Main scene as built by Scenes. `OpenMain` creates a Game, which loads Title, then
 * loads Main in its place and keeps its characters and name labels. `Touch` taps at a label's x,
 * where its character is expected to stand. The tests then check the order in which animals
 * arrive, escaping and the next round, a tap on empty ground, pause, and the back button and key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests {
	
	private MainManager main;
	private Character[] characters;
	private UILabel[] labels;
	
	/// <summary>
	/// Engine.Load clears the Title objects that the Game constructor built, so later lookups find
	/// only Main's.
	/// </summary>
	private Game OpenMain(int language) {
		Game game = new Game(language, false);
		Engine.Load(Constances.SCENES.MAIN);
		main = Game.Find<MainManager>("MainManager");
		characters = main.characterManager.arrayCharacter;
		labels = main.labels_name;
		return game;
	}
	
	private void Touch(int index) {
		// Characters move along y = 0 and their boxes reach 1 unit each way. A tap at y 0 under a
		// label therefore hits its character.
		Engine.Tap(new Vector3(labels[index].transform.position.x, 0.0f, 0.0f));
	}
	
	[Fact]
	public void AnimalsComeOneByOneAndTouchedAllRunAwayBeforeANewRound() {
		Game game = OpenMain(Constances.LANGUAGE.ENGLISH);
		Assert.True(Game.Until(() => {
			// Until calls this check every frame. It requires at most one appearing animal at a
			// time, and a non-resting character i only after labels 0 to i-1 are enabled.
			Assert.True(characters.Count(character => character.isAppear()) <= 1);
			for(int i=0; i<characters.Length; i++) {
				if(!characters[i].isRest()) {
					Assert.True(labels.Take(i).All(label => label.enabled));
				}
				if(labels[i].enabled) {
					Assert.Equal(labels[i].transform.position.x, characters[i].transform.position.x);
					Assert.Equal(NameOf(main.characterManager.mates[i].mainTexture), labels[i].text);
				}
			}
			return labels.All(label => label.enabled);
		}));
		// Three distinct texture names mean no animal appears twice in one round.
		Assert.Equal(3, main.characterManager.mates.Select(mate => mate.mainTexture.name).Distinct().Count());
		
		for(int i=0; i<characters.Length; i++) {
			string animal = labels[i].text;
			Touch(i);
			// Tap runs one frame, so the label must go off and the animal's sound start within
			// that frame.
			Assert.False(labels[i].enabled);
			Assert.True(Game.Find<AudioSource>(animal).isPlaying);
		}
		Assert.Contains("spawn: CFXM_Firework(Clone)", game.output.ToString());
		Assert.True(Game.Until(() => characters.All(character => character.isRest())));
		// Once all three have returned to rest, the first label reappears as a new round starts.
		Assert.True(Game.Until(() => labels[0].enabled));
	}
	
	private static string NameOf(Texture texture) {
		// A reverse lookup from file name to animal; First throws if the texture names no known
		// animal file.
		int animal = Enumerable.Range(0, Constances.ANIMALS.MAX_ANIMAL).First(i => Constances.GetAnimalsFileName(i) == texture.name);
		return Constances.GetAnimalsName(Constances.LANGUAGE.ENGLISH, animal);
	}
	
	[Fact]
	public void AnAnimalThatRanAwayBeforeTheOthersArrivedStillLetsANewRoundStart() {
		OpenMain(Constances.LANGUAGE.KOREAN);
		Assert.True(Game.Until(() => labels[0].enabled));
		// Character 0 escapes while 1 and 2 are still arriving. The round must still restart once
		// those two are touched.
		Touch(0);
		Assert.True(Game.Until(() => labels[1].enabled && labels[2].enabled));
		Touch(1);
		Touch(2);
		Assert.True(Game.Until(() => labels[0].enabled));
	}
	
	[Fact]
	public void TouchOnEmptyGroundSpawnsTheSmokeAndPlaysTheHitSound() {
		Game game = OpenMain(Constances.LANGUAGE.KOREAN);
		// At y = -4 no character box (y -1 to 1) is hit, so the tap lands on the ground.
		Engine.Tap(new Vector3(0.0f, -4.0f, 0.0f));
		Assert.Contains("spawn: CFXM_SmokePuffsAlt(Clone) at (0, -4, -5)", game.output.ToString());
		Assert.True(Game.Find<AudioSource>("sound_hit").isPlaying);
	}
	
	[Fact]
	public void PauseStopsTimeAndTheMusicAndResumeBringsThemBack() {
		OpenMain(Constances.LANGUAGE.KOREAN);
		AudioSource music = Game.Find<AudioSource>("backgroundSound");
		Assert.True(music.isPlaying);
		
		Engine.Pause(true);
		Vector3 position = characters[0].transform.position;
		// At `timeScale` 0, deltaTime is 0, so half a second of frames must leave the character in
		// place.
		Game.Wait(0.5f);
		Assert.Equal(0.0f, Time.timeScale);
		Assert.Equal(position, characters[0].transform.position);
		Assert.False(music.isPlaying);
		
		Engine.Pause(false);
		Assert.Equal(1.0f, Time.timeScale);
		Assert.True(music.isPlaying);
	}
	
	[Fact]
	public void BackReturnsToTitleAfterItsSoundOrAtOnceByKeyAndTheSoundChoiceStays() {
		new Game(Constances.LANGUAGE.KOREAN, false);
		Game.Find<UIButton>("sound2").Click();
		// Sound 2 is chosen before start, to check that the choice is kept after the return to
		// Title.
		Game.Find<UIButton>("start").Click();
		Assert.True(Game.Until(() => Game.In(Constances.SCENES.MAIN)));
		
		Game.Find<UIButton>("back").Click();
		Assert.True(Game.Find<AudioSource>("sound_touch").isPlaying);
		Engine.Frame();
		// One frame after back the scene is still Main: the return waits for the touch sound.
		Assert.True(Game.In(Constances.SCENES.MAIN));
		Assert.True(Game.Until(() => Game.In(Constances.SCENES.TITLE)));
		Assert.Equal(UIButtonColor.State.Disabled, Game.Find<UIButton>("sound2").state);
		Assert.Equal(UIButtonColor.State.Normal, Game.Find<UIButton>("sound1").state);
		
		Engine.Load(Constances.SCENES.MAIN);
		// The scene switch takes effect at the end of the frame that Key runs, so Title is already
		// loaded here.
		Engine.Key(KeyCode.Escape);
		Assert.True(Game.In(Constances.SCENES.TITLE));
	}
}
