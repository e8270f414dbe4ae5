/*
 * Runs the Main scene. On start it sets normal time and music, collects the x positions of the
 * name labels and passes them with ReceiveAppearance as the callback to
 * CharacterManager.Initialize. Each frame a left-button press is cast at its world point: a hit on
 * a Character-tagged collider goes to ConfirmCharacter, whose returned slot hides that slot's name
 * label, and anything else spawns a smoke effect when the back button is in its normal state. The
 * callback later refills and shows the label with the animal's name in the saved language. Escape
 * or the back button returns to Title.
 */
using UnityEngine;
using System.Collections;

public class MainManager : MonoBehaviour {
	
	private const string PATH_TOUCH_PARTICLE = "Prefabs/CFXM_Firework";
	private const string PATH_HIT_PARTICLE = "Prefabs/CFXM_SmokePuffsAlt";
	
	// PROPERTIES
	public CharacterManager characterManager;
	public UIButton button_back;
	public UILabel[] labels_name;
	public AudioSource backgroundSound;
	
	public AudioSource sound_hit;
	public AudioSource sound_click;
	public AudioSource sound_touch;
	
	private AppearCallback appearCallback;
	
	private int whatLanguage;
	
	public struct APPLICATION_SPEED {
		public const float STOP = 0.0f;
		public const float NORMAL = 1.0f;
	}
	
	/// <summary>
	/// index is the character slot, which is also the name label index; animalNum is an
	/// ANIMAL_NUMBER value.
	/// </summary>
	public delegate void AppearCallback(int index, int animalNum);
	
	/// <summary>
	/// Cleared by the first back button press; from then on character hits are ignored and further
	/// presses do nothing.
	/// </summary>
	private bool doActive = true;
	
	/// <summary>
	/// START THIS INSTANCE
	/// </summary>
	private void Start() {
		PlayApplication();
		
		appearCallback = new AppearCallback(ReceiveAppearance);
		
		/* Initailize each character on a game
		 */
		float[] tempArr = new float[labels_name.Length];
		// Label order defines slot order: the x position of label i becomes the origin of
		// character i.
		for(int i=0; i<tempArr.Length; i++) {
			tempArr[i] = labels_name[i].transform.position.x;
		}
		characterManager.Initialize(tempArr, appearCallback);
	}
	
	/// <summary>
	/// UPDATE THIS INSTANCE
	/// </summary>
	private void Update () {
		if(Input.GetMouseButtonDown(0)) {
			Vector2 temp = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// The zero direction makes the cast a point query at the touch position.
			Ray2D ray = new Ray2D (temp, Vector2.zero);
			RaycastHit2D hitInfo = Physics2D.Raycast(ray.origin, ray.direction);
			
			int num = -1;
			
			/* 캐릭터 찾기
			 */
			if(hitInfo.collider != null && doActive) {
				if(hitInfo.collider.tag.Equals(Constances.TAGS.CHARACTER)) {
					num = characterManager.ConfirmCharacter(hitInfo.collider.GetComponent<Character>());
				}
			}
			
			// -1 covers no collider, a non-character tag, a character not in the manager's array,
			// or input locked by doActive.
			if(num <= -1) {
				
				/* empty touch
				 */
				if(button_back.state == UIButtonColor.State.Normal) {
					Instantiate(Resources.Load(PATH_HIT_PARTICLE), new Vector3(temp.x, temp.y, -5.0f), Quaternion.Euler(Vector3.zero));
					sound_hit.Play();
				}
				
			} else {
				
				/* has been clicked a character
				 */
				Instantiate(Resources.Load(PATH_TOUCH_PARTICLE), new Vector3(temp.x, temp.y, -5.0f), Quaternion.Euler(Vector3.zero));
				
				// Stays hidden until ReceiveAppearance shows it again with the next animal's name.
				labels_name[num].enabled = false;
				sound_click.Play();
			}
		}
		
		ActHardwareKey();
	}
	
	private void ActHardwareKey() {
		/* KeyCode
		 * escape = BackButton
		 */
		if(Input.GetKeyDown(KeyCode.Escape)) {
			
			// Escape leaves at once, without waiting for a sound or checking doActive.
			PreviousScene();
		}
	}
	
	private void OnApplicationPause(bool pauseStatus) {
		// Pausing sets time scale 0 and pauses the music; resuming restores scale 1 and resumes
		// it.
		PlayApplication(pauseStatus);
	}
	
	private void PlayApplication() {
		Time.timeScale = APPLICATION_SPEED.NORMAL;
		PlayBGM(true);
		
		// Read once per scene load, so a language change takes effect only on the next Main load.
		whatLanguage = Data.Instance.Language;
	}
	
	private void PlayApplication(bool pauseStatus) {
		if(pauseStatus) {
			Time.timeScale = APPLICATION_SPEED.STOP;
		} else {
			Time.timeScale = APPLICATION_SPEED.NORMAL;
		}
		PlayBGM(!pauseStatus);
	}
	
	private void ReceiveAppearance(int index, int animalNum) {
		
		// CharacterManager fires this callback every frame while a character is in its delay
		// state, so only a hidden label is rewritten and the later calls do nothing.
		if(!labels_name[index].enabled) {
			labels_name[index].text = Constances.GetAnimalsName(whatLanguage, animalNum);
			labels_name[index].enabled = true;
		}
	}
	
	private void PlayBGM(bool bgmState) {
		if(backgroundSound == null) return;
		
		if(bgmState) {
			// Checking isPlaying avoids restarting music that is already running.
			if(!backgroundSound.isPlaying)
				backgroundSound.Play();
		} else {
			if(backgroundSound.isPlaying)
				backgroundSound.Pause();
		}
	}
	
	public void PressButtonBack() {
		if(doActive) {
			doActive = false;
			sound_touch.Play();
			
			StartCoroutine(WaitBack());
		}
	}
	
	/// <summary>
	/// Polls once per frame until the touch sound ends, so it is heard before the Title scene
	/// replaces this one.
	/// </summary>
	private IEnumerator WaitBack() {
		while(sound_touch.isPlaying) {
			yield return null;
		}
		
		PreviousScene();
	}
	
	public void PreviousScene() {
		Application.LoadLevel(Constances.SCENES.TITLE);
	}
	
	private void InitUI() {
	}
	
}
