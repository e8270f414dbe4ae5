/*
 * Checks the Title scene through Scenes' builders. A Game is created per case, which resets
 * output, `timeScale` and quit and reloads Title with the chosen language and ads. The cases cover
 * the language and ad alert shown, start leading through Loading and the ad to Main, the parental
 * question guarding the privacy page, and the double back press that quits. A last case builds a
 * UIController by hand to check the sound buttons and the stored choice.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests {
	
	[Fact]
	public void TitleOpensInTheChosenLanguageWithTheAdAlertOnlyWhenAdsAreOn() {
		// Each new Game reruns `Scenes.Start`, so the second half sees a freshly built Title with
		// Korean and no ads.
		new Game(Constances.LANGUAGE.ENGLISH, true);
		Assert.True(Game.Find<Transform>("title_eng").gameObject.activeSelf);
		Assert.False(Game.Find<Transform>("title_kor").gameObject.activeSelf);
		Assert.True(Game.Find<UILabel>("label_advertisementAlert").enabled);
		Assert.Equal("game starts after advertisement.", Game.Find<UILabel>("label_advertisementAlert").text);
		
		new Game(Constances.LANGUAGE.KOREAN, false);
		Assert.True(Game.Find<Transform>("title_kor").gameObject.activeSelf);
		Assert.False(Game.Find<Transform>("title_eng").gameObject.activeSelf);
		Assert.False(Game.Find<UILabel>("label_advertisementAlert").enabled);
	}
	
	[Fact]
	public void StartPlaysTheTouchSoundThenLoadingShowsItsLanguageAndTheAdLeadsToMain() {
		Game game = new Game(Constances.LANGUAGE.KOREAN, true);
		Assert.True(Game.Find<UIButton>("start").Click());
		Assert.True(Game.Find<AudioSource>("sound_touch").isPlaying);
		// The stub's Click returns false only for a disabled button or an inactive object, so the
		// first click must have done one of these.
		Assert.False(Game.Find<UIButton>("start").Click());
		
		Assert.True(Game.Until(() => Game.In(Constances.SCENES.LOADING)));
		LoadingManager loading = Game.Find<LoadingManager>("LoadingManager");
		// `loading` was kept before this frame. The AdColony stub finishes its ad at once, so by
		// the frame's end Main has replaced Loading.
		Engine.Frame();
		Assert.True(loading.loadingKor.activeSelf);
		Assert.False(loading.loadingEng.activeSelf);
		Assert.Contains("AdColony: show video ad in " + Constances.ADVERTISE.ADCOLONY.ZONE_ID_1, game.output.ToString());
		Assert.True(Game.In(Constances.SCENES.MAIN));
	}
	
	[Fact]
	public void PrivacyOpensOnlyAfterTheRightAnswerAndTheBackKeyClosesTheQuestion() {
		Game game = new Game(Constances.LANGUAGE.KOREAN, false);
		TitleManager title = Game.Find<TitleManager>("TitleManager");
		title.PressPrivacy();
		Assert.True(title.panel_Parental.activeSelf);
		
		string answer = Answer(title);
		Assert.Contains(answer, title.label_answers.Select(label => label.text));
		// Clearing the first number and then finding it set again shows that a wrong answer brings
		// a new question.
		title.label_QuestionNumber1.text = null;
		// An answer's UIButton is its label's parent, as Scenes builds it; this clicks a wrong
		// answer.
		Assert.True(title.label_answers.First(label => label.text != answer).transform.parent.GetComponent<UIButton>().Click());
		Assert.True(title.panel_Parental.activeSelf);
		Assert.NotNull(title.label_QuestionNumber1.text);
		Assert.DoesNotContain("open URL", game.output.ToString());
		
		answer = Answer(title);
		Assert.True(title.label_answers.First(label => label.text == answer).transform.parent.GetComponent<UIButton>().Click());
		Assert.False(title.panel_Parental.activeSelf);
		Assert.Contains("open URL: " + Constances.WEBPAGE.PRIVACY, game.output.ToString());
		
		title.PressPrivacy();
		Engine.Key(KeyCode.Escape);
		Assert.False(title.panel_Parental.activeSelf);
		// No toast here shows Escape only closed the panel, without the quit warning.
		Assert.DoesNotContain("toast", game.output.ToString());
	}
	
	private static string Answer(TitleManager title) {
		int a = int.Parse(title.label_QuestionNumber1.text);
		int b = int.Parse(title.label_QuestionNumber2.text);
		// "+" adds; any other symbol is taken as multiplication, e.g. 3 and 4 give "7" or "12".
		return string.Empty + (title.label_symbol.text == "+" ? a + b : a * b);
	}
	
	[Fact]
	public void BackKeyShowsTheToastAndASecondPressWithinTwoSecondsQuits() {
		Game game = new Game(Constances.LANGUAGE.ENGLISH, false);
		Engine.Key(KeyCode.Escape);
		Assert.Contains("toast: " + Constances.TOAST_MESSAGE.ENG.ESCAPE, game.output.ToString());
		// After 2.1 seconds the next Escape counts as a first press again: a second toast and no
		// quit.
		Game.Wait(2.1f);
		Engine.Key(KeyCode.Escape);
		Assert.False(Engine.quit);
		Assert.Equal(2, game.output.ToString().Split("toast:").Length - 1);
		Game.Wait(1.5f);
		// This press comes 1.5 seconds after the last, within two seconds, so the game quits.
		Engine.Key(KeyCode.Escape);
		Assert.True(Engine.quit);
	}
	
	[Fact]
	public void UIControllerShowsTheSelectedSoundButtonAsChosenAndStoresIt() {
		// Built directly rather than by a scene builder, so only the fields set here exist.
		UIController controller = new GameObject("UIController").AddComponent<UIController>();
		controller.button_Sounds = new UIButton[3];
		for(int i=0; i<controller.button_Sounds.Length; i++) {
			controller.button_Sounds[i] = new GameObject("sound" + i).AddComponent<UIButton>();
		}
		controller.SetSoundButtonState(2);
		controller.SetSoundButtonState(1);
		// Choosing 1 after 2 must restore button 2 to Normal and enabled, leaving only button 1
		// Disabled.
		Assert.Equal(new[]{UIButtonColor.State.Normal, UIButtonColor.State.Disabled, UIButtonColor.State.Normal}, controller.button_Sounds.Select(button => button.state));
		Assert.Equal(new[]{true, false, true}, controller.button_Sounds.Select(button => button.enabled));
		// The last choice, 1, is stored in `Data.Instance.SoundType`.
		Assert.Equal(1, Data.Instance.SoundType);
	}
}
