/*
 * Runs the Title scene. Awake copies the inspector advertisement and language choices into Data,
 * configures AdColony when ads are on and shows the title for the language. Start and
 * SetSoundButtonState keep exactly the saved sound type's button disabled. The start button plays
 * a sound and then loads the Loading scene. The privacy button opens a parental gate of random sum
 * or product questions with shuffled choices, and a correct answer opens the privacy page. A
 * double Escape within two seconds quits.
 */
using UnityEngine;
using System.Collections;
using TheNextFlow.UnityPlugins;

public class TitleManager : MonoBehaviour {
	
	/// <summary>
	/// Random.Range(int, int) excludes the upper bound, so wrong choices run 5 to 81, which covers
	/// the largest correct answer 9 x 9 = 81.
	/// </summary>
	private const int MAX_ANSWER = 82;
	private const int MIN_ANSWER = 5;
	
	/// <summary>
	/// Operands are drawn from 5 to 9, so answers run from 10 (5 + 5) to 81 (9 x 9).
	/// </summary>
	private const int MAX_QUESTION = 10;
	private const int MIN_QUESTION = 5;
	
	private bool isInitAd;
	[HideInInspector]
	public bool inAdvertisement;
	[HideInInspector]
	public int language;
	
	/// <summary>
	/// Set by the first Escape; a second Escape before timer_Backpressed reaches 2 seconds quits.
	/// </summary>
	private bool isBackPressed;
	private float timer_Backpressed;
	
	private GameObject[] objTitles;
	public GameObject titleKor;
	public GameObject titleEng;
	private UIButton tempButton_start;
	
	public UILabel label_advertisementAlert;
	public GameObject button_privacy;
	
	public UIButton[] button_Sounds;
	
	public AudioSource sound_touch;
	
	private bool isNext;
	
	public GameObject panel_Parental;
	public UILabel label_QuestionNumber1;
	public UILabel label_symbol;
	public UILabel label_QuestionNumber2;
	public UILabel[] label_answers;
	/// <summary>
	/// The expected result of the current gate, compared as text against the tapped choice.
	/// </summary>
	private int parentalGatesAnswer;
	/// <summary>
	/// Data must be written before ChangeLanguage and the ad check read it back.
	/// </summary>
	private void Awake() {
		/* 광고재생 여부 확인
		 */
		Data.Instance.InAdvertisement = inAdvertisement;
		
		/* 화면 배정
		 */
		Data.Instance.Language = language;
		
		// DEFAULT
		button_privacy.SetActive(false);
		
		if(Data.Instance.InAdvertisement) {
			label_advertisementAlert.enabled = true;
			
			// isInitAd is an instance field, so it resets with each new TitleManager and guards
			// only within one scene load.
			if(!isInitAd) {
				isInitAd = true;
				
				// initailize AdColony
				AdColony.Configure(Constances.ADVERTISE.ADCOLONY.APP_VERSION,
					Constances.ADVERTISE.ADCOLONY.APP_ID, 
					new string[]{Constances.ADVERTISE.ADCOLONY.ZONE_ID_1});
			}
			
		} else {
			label_advertisementAlert.enabled = false;
		}
		
		ChangeLanguage();
	}
	
	private void ChangeLanguage() {
		// Array order must match LANGUAGE, with Korean at 0 and English at 1.
		objTitles = new GameObject[]{titleKor, titleEng};
		
		for(int i=0; i<objTitles.Length; i++) {
			if(i == Data.Instance.Language) {
				objTitles[i].SetActive(true);
			} else {
				objTitles[i].SetActive(false);
			}
		}
		
		label_advertisementAlert.text = Constances.GetAdvertiseAlert(Data.Instance.Language);
	}
	
	// Use this for initialization
	void Start () {
		for(int i=0; i<button_Sounds.Length; i++) {
			// The saved SoundType index marks the current choice, shown as a disabled button.
			if(i == Data.Instance.SoundType) {
				button_Sounds[i].enabled = false;
				button_Sounds[i].SetState(UIButtonColor.State.Disabled, true);
			} else {
				button_Sounds[i].enabled = true;
				button_Sounds[i].SetState(UIButtonColor.State.Normal, true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			if(panel_Parental.activeSelf) {
				PressBack();
			} else {
				if(isBackPressed) {
					Application.Quit();
				} else {
					isBackPressed = true;
					AndroidNativePopups.OpenToast(Constances.GetToastMessage(Data.Instance.Language, Constances.TOAST_MESSAGE.INDEX.ESCAPE), AndroidNativePopups.ToastDuration.SHORT);
				}
			}
		}
		
		if(isBackPressed) {
			timer_Backpressed += Time.deltaTime;
			// After 2 seconds without a second Escape, the quit window closes and the timer
			// restarts from zero.
			if(timer_Backpressed >= 2.0f) {
				isBackPressed = false;
				timer_Backpressed = 0.0f;
			}
		}
	}
	
	/// <summary>
	/// Called with the pressed button; its index becomes the saved SoundType, and a button not in
	/// the array changes nothing saved but still re-enables all of them.
	/// </summary>
	public void SetSoundButtonState(UIButton btn) {
		for(int i=0; i<button_Sounds.Length; i++) {
			if(button_Sounds[i] == btn) {
				Data.Instance.SoundType = i;
				button_Sounds[i].enabled = false;
				button_Sounds[i].SetState(UIButtonColor.State.Disabled, true);
			} else {
				button_Sounds[i].enabled = true;
				button_Sounds[i].SetState(UIButtonColor.State.Normal, true);
			}
		}
	}
	
	public void PlayContent() {
		sound_touch.Play();
		
		// Kept so PressBack can re-enable the start button later.
		if(tempButton_start == null) {
			tempButton_start = UIButton.current;
		}
		
		// Disabling the pressed button stops repeated taps from starting more coroutines.
		UIButton.current.enabled = false;
		
		StartCoroutine(WaitStart());
	}
	
	private IEnumerator WaitStart() {
		while(sound_touch.isPlaying) {
			yield return null;
		}
		
		Application.LoadLevel(Constances.SCENES.LOADING);
	}
	
	private void ShowParentalGates() {
		// Example: 7 and 8 with symbol 1 give the answer 7 x 8 = 56; with symbol 0 they give 15.
		int tempLabel_Question1 = (Random.Range(MIN_QUESTION, MAX_QUESTION));
		int tempLabel_Question2 = (Random.Range(MIN_QUESTION, MAX_QUESTION));
		
		int tempSymbol = Random.Range(0, 2);
		string symbol = string.Empty;
		
		switch(tempSymbol) {
		case 0:
			parentalGatesAnswer = (tempLabel_Question1 + tempLabel_Question2);
			symbol = "+";
			break;
		case 1:
			parentalGatesAnswer = (tempLabel_Question1 * tempLabel_Question2);
			symbol = "x";
			break;
		default:
			parentalGatesAnswer = (tempLabel_Question1 + tempLabel_Question2);
			symbol = "+";
			break;
		}
		
		SetParentalGatesAnswers();
		
		label_QuestionNumber1.text = string.Empty + tempLabel_Question1;
		label_QuestionNumber2.text = string.Empty + tempLabel_Question2;
		label_symbol.text = symbol;
		
		if(!panel_Parental.activeSelf) {
			panel_Parental.SetActive(true);
		}
	}
	
	/// <summary>
	/// Puts the answer in a random slot and fills every other slot with a value from 5 to 81 that
	/// differs from the answer and from every other filled slot. Slots not yet filled still hold 0,
	/// which no draw can equal. The fill only ends if there are at most 77 labels, since 5 to 81
	/// offers 77 values including the answer. Example: four labels, answer 56 in slot 2; if slot 0
	/// draws 56, the check at j = 2 rerolls it and restarts the scan from j = 0.
	/// </summary>
	private void SetParentalGatesAnswers() {
		if(label_answers.Length > 0) {
			int pickRight = Random.Range(0, label_answers.Length);
			int[] digits = new int[label_answers.Length];
			
			/* 아무곳에나 정답입력
			 */
			digits[pickRight] = parentalGatesAnswer;
			
			for(int i=0; i<label_answers.Length; i++) {
				if(pickRight != i) {
					/* 정답제외 다른 수 초기화
					 */
					digits[i] = Random.Range(MIN_ANSWER, MAX_ANSWER);
					
					/* 중복검수
					 */
					int j = 0;
					while(j < digits.Length) {
						// When the answer slot lies before i, the first pass checks against the
						// answer before scanning, and the full scan still follows.
						if(pickRight < i) {
							if(j == 0 && (digits[i] == digits[pickRight])) {
								digits[i] = Random.Range(MIN_ANSWER, MAX_ANSWER);
							} else {
								if(j != i && digits[i] == digits[j]) {
									digits[i] = Random.Range(MIN_ANSWER, MAX_ANSWER);
									j = 0;
								} else {
									j++;
								}
							}
						} else {
							if(j != i && digits[i] == digits[j]) {
								digits[i] = Random.Range(MIN_ANSWER, MAX_ANSWER);
								j = 0;
							} else {
								j++;
							}
						}
					}
				}
			}
			
			for(int i=0; i<label_answers.Length; i++) {
				label_answers[i].text = string.Empty + digits[i];
			}
		}
	}
	
	/// <summary>
	/// Reads the first child label of the pressed button and compares its text with the answer
	/// rendered as a string, so a button without a child label is ignored.
	/// </summary>
	public void PressAnswer() {
		sound_touch.Play();
		
		if(UIButton.current.transform.childCount > 0) {
			if(UIButton.current.transform.GetChild(0).GetComponent<UILabel>() == null) {
				return;
			}
		} else {
			return;
		}
		
		if(UIButton.current.transform.GetChild(0).GetComponent<UILabel>().text.Equals(string.Empty + parentalGatesAnswer)) {
			
			if(isNext) {
				StartCoroutine(WaitStart());
			} else {
				// Closes the gate before the browser opens the privacy page.
				PressBack();
				
				Application.OpenURL(Constances.WEBPAGE.PRIVACY);
			}
		} else {
			// A wrong choice draws a whole new question and choices instead of allowing a retry.
			ShowParentalGates();
		}
	}
	
	/// <summary>
	/// Also called by Escape while the gate is open; the start button is re-enabled only on the
	/// isNext path.
	/// </summary>
	public void PressBack() {
		sound_touch.Play();
		
		if(isNext) {
			tempButton_start.enabled = true;
		}
		
		panel_Parental.SetActive(false);
	}
	
	public void PressPrivacy() {
		sound_touch.Play();
		
		// isNext false routes a correct answer to the privacy page rather than to the scene start.
		isNext = false;
		ShowParentalGates();
	}
	
}
