using UnityEngine;

/// <summary>
///  This is a script for manage every conditions of characters.
///  The components of this script are certain properties of each characters.
/// </summary>
public class CharacterManager : MonoBehaviour {
	
	// CONSTANCE
	private const int MAX_CHARACTER_COUNT = 3;
	/// <summary>
	/// MIN_CHARACTER_COUNT is the lower end of the range that MAX_CHARACTER_COUNT closes.
	/// </summary>
	private const int MIN_CHARACTER_COUNT = 0;
	
	private const string TEXTURE_PATH = "Textures/Characters/";
	
	// PROPERTY
	public Material[] mates;
	
	// INITIAL POSITION
	public Transform initialPosition;
	// DESTINATION OF ESCAPE CHARACTER
	public Transform escapePosition;
	
	// characters on screen
	public Character[] arrayCharacter;
	/// <summary>
	/// Holds one animal number per on-screen character, each in 0..MAX_ANIMAL-1. It indexes both
	/// the sound list and the texture names.
	/// </summary>
	private int[] characterNumbers;
	
	// sounds
	public GameObject soundObjects;
	private AudioSource[] sounds;
	
	// sound of character
	public AudioSource sound_appear;
	
	private bool tempDirectionLeft;
	private int restCount;
	
	private MainManager.AppearCallback appearCallback;
	
	/// <summary>
	/// UPDATE THIS INSTANCE
	/// </summary>
	private void Update () {
		// The appearance chain is polled every frame rather than driven by events from Character.
		ConfirmCurrentState();
	}
	
	// initialize method
	public void Initialize(float[] originPositions_x, MainManager.AppearCallback call) {
		if(arrayCharacter == null) return;
		
		// Animal numbers must be chosen before any appear callback or sound lookup reads
		// characterNumbers.
		ChangeTextures();
		
		appearCallback = call;
		
		/* add appearing function on each Character object
		 */
		for(int i=0; i<arrayCharacter.Length; i++) {
			arrayCharacter[i].gameObject.SetActive(true);
			
			// Characters beyond the number of label positions get an x of 0.
			if(i < originPositions_x.Length) {
				arrayCharacter[i].Initialize(initialPosition.localPosition, originPositions_x[i], escapePosition.localPosition);
				
				// 배경 사람 크기 조절
				if(originPositions_x[0] * -2 < arrayCharacter[i].GetComponent<BoxCollider2D>().size.x / 10) {
					arrayCharacter[i].transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
				}
			} else {
				arrayCharacter[i].Initialize(initialPosition.localPosition, 0.0f, escapePosition.localPosition);
			}
		}
		
		InitSounds();
		
		/* start appearance
		 */
		InitAppearCharacter();
	}
	public void TurnOff() {
		for(int i=0; i<arrayCharacter.Length; i++) {
			arrayCharacter[i].gameObject.SetActive(false);
		}
		StopSound();
	}
	
	private void InitSounds() {
		if(soundObjects == null) return;
		
		if(sounds == null) {
			// Sounds are looked up by animal number, so the children must follow ANIMAL_NUMBER
			// order and number at least MAX_ANIMAL. A child without an AudioSource leaves a null
			// slot.
			sounds = new AudioSource[soundObjects.transform.childCount];
			
			for(int i=0; i<soundObjects.transform.childCount; i++) {
				if(soundObjects.transform.GetChild(i).GetComponent<AudioSource>() != null) {
					sounds[i] = soundObjects.transform.GetChild(i).GetComponent<AudioSource>();
				}
			}
		}
		
	}
	
	private void PlaySound(int index) {
		if(sounds == null) return;
		
		sounds[index].Play();
	}
	
	private void StopSound() {
		if(sounds == null) return;
		
		for(int i=0; i<arrayCharacter.Length; i++) {
			if(sounds[characterNumbers[i]].isPlaying) {
				sounds[characterNumbers[i]].Stop();
			}
		}
	}
	
	/// <summary>
	/// Returns the index of the tapped character, or -1 if it is not one of arrayCharacter. The
	/// caller uses the index on labels_name.
	/// </summary>
	public int ConfirmCharacter(Character charac) {
		for(int i=0; i<arrayCharacter.Length; i++) {
			if(arrayCharacter[i].Equals(charac)) {
				arrayCharacter[i].Damage();
				PlaySound(characterNumbers[i]);
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Inits the appear character.
	/// </summary>
	private void InitAppearCharacter() {
		/* Appear characters on each side
		 */
		if(tempDirectionLeft) {
			OrderToAppear(2);
		} else {
			OrderToAppear(0);
		}
	}
	
	/* @Name 		ConfirmCurrentState()
	 * @Description : 	Confirm whether character can move.
	 * 					Confirm rest Count is equal to array's length that character can exit, consequently character Count 3 refresh.
	 * 					Confirm character is possible to appear, character appear sequence(counter-clockwise).
	 */
	private void ConfirmCurrentState() {
		// The rest count is rebuilt from scratch on every frame.
		restCount = 0;
		
		for(int i=0; i<arrayCharacter.Length; i++) {
			if(arrayCharacter[i].isRest()) {
				restCount++;
			} else {
				if(arrayCharacter[i].isDelay()) {
					
					// send data
					if(appearCallback != null) {
						// This can fire on every frame while the character is delayed. The
						// receiver only acts when its label is hidden.
						appearCallback(i, characterNumbers[i]);
					}
					
					/* delay = true (overlap is forbidden)
					 * arrayCharacter[i] = 1
					 * arrayCharacter[i+1] = ?
					 * arrayCharacter[i+1] must be rest = 0
					 * otherwise, skip appearance process :: while loop
					 */
					if(i+1 < arrayCharacter.Length) {
						// The next character is left alone while it is also delayed, so two
						// characters never overlap their appearance.
						if(arrayCharacter[i+1].isDelay()) {
							continue;
						}
					}
					
					ManageAppearance(i);
					// At most one character is advanced per frame, and scanning also stops at a
					// character that is still appearing.
					return;
				} else if(arrayCharacter[i].isAppear()) {
					return;
				}
			}
		}
		
		/* Restart
		 */
		if(restCount == MAX_CHARACTER_COUNT) {
			
			// A new round starts only when all three characters are resting. It draws new animals
			// and begins again from one side.
			ChangeTextures();
			
			InitAppearCharacter();
		}
	}
	
	/* @Name 		ManageAppearance(int)
	 * @Parameter 	cursor [invisible character index]
	 * @Description :	Appearance rule
	 * 					if( tempDirectionLeft ) OrderToAppear(character_index - 1)
	 *					else OrderToAppear(character_index + 1)
	 */
	private void ManageAppearance(int cursor) {
		if(tempDirectionLeft) {
			if(cursor-1 < 0) {
				/* prevents unavailable replay
				 */
				for(int i=0; i<arrayCharacter.Length; i++) {
					arrayCharacter[i].Idle();
				}
			} else {
				if(arrayCharacter[cursor-1].isRest()) {
					OrderToAppear(cursor-1);
				}
			}
		} else {
			// Past the last character, everyone is set idle instead of wrapping around.
			if(cursor+1 >= MAX_CHARACTER_COUNT) {
				/* prevents unavailable replay
				 */
				for(int i=0; i<arrayCharacter.Length; i++) {
					arrayCharacter[i].Idle();
				}
			} else {
				if(arrayCharacter[cursor+1].isRest()) {
					OrderToAppear(cursor+1);
				}
			}
		}
	}
	
	/* @Name 		OrderToAppear(int)
	 * @Parameter 	index
	 * 				Must be 0 or more than 0 and less than 3
	 * @Description :	Turn on the appear Boolean flag on Character object by Index number
	 */
	private void OrderToAppear(int index) {
		// Out-of-range indexes are ignored, so callers may pass cursor-1 or cursor+1 without
		// checking.
		if(index >= arrayCharacter.Length || index < 0) return;
		
		arrayCharacter[index].Appear();
		
		// play sound
		if(sound_appear != null) {
			sound_appear.Play();
		}
	}
	
	private void ChangeTextures() {
		if(arrayCharacter == null) return;
		
		if(characterNumbers == null) {
			characterNumbers = new int[arrayCharacter.Length];
		}
		
		for(int i=0; i<characterNumbers.Length; i++) {
			bool isUnique = true;
			// The integer Range excludes its upper bound, giving 0..22.
			int r = UnityEngine.Random.Range(0, Constances.ANIMALS.MAX_ANIMAL);
			
			if(i > 0) {
				for(int j=i-1; j>=0; j--) {
					if(characterNumbers[j] == r) {
						isUnique = false;
					}
				}
			}
			
			if(isUnique) {
				characterNumbers[i] = r;
			} else {
				// A duplicate redraws the same slot. This needs MAX_ANIMAL to be at least the
				// character count, or the loop never ends.
				i--;	// reassign character number
			}
		}
		
		for(int i=0; i<characterNumbers.Length; i++) {
			// mates pairs with characters by index and needs at least as many entries as
			// arrayCharacter.
			mates[i].mainTexture = (Texture)Resources.Load(TEXTURE_PATH + Constances.GetAnimalsFileName(characterNumbers[i]));
		}
	}
	
}
