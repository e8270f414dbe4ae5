/*
 * Central table of constants and lookups: ad configuration, language and sound indices, scene
 * names, the character tag, per-animal texture file names, numbers and display names in two
 * languages, digit words, the privacy page, toast texts and the advertisement alert. Animals are
 * keyed by ANIMAL_NUMBER 0 to 22, and GetAnimalsFileName and GetAnimalsName turn that number into
 * a resource file name or a label text. Both fall back to the cat entry on an unknown index.
 * Languages are keyed by LANGUAGE, whose values also index the Korean-then-English object arrays
 * in the title and loading scenes.
 */
using UnityEngine;

/// <summary>
/// Holds no state; its nested structs serve only as named groups of const values, and the static
/// methods are pure switch lookups over them.
/// </summary>
public class Constances {
	
	/// <summary>
	/// AdColony settings: TitleManager passes all three to AdColony.Configure, and LoadingManager
	/// asks for a video in ZONE_ID_1.
	/// </summary>
	public struct ADVERTISE {
		public struct ADCOLONY {
			public const string APP_VERSION = "1";
			public const string APP_ID = "YOUR_ADCOLONY_APP_ID";
			/// <summary>
			/// The only zone registered at configure time, so it is also the only zone a video may
			/// be requested from.
			/// </summary>
			public const string ZONE_ID_1 = "YOUR_ADCOLONY_ZONE_ID";
		}
	}
	
	/// <summary>
	/// KOREAN is 0, so a fresh install, where Data.Language defaults to 0, shows Korean; TOTAL
	/// equals the number of language values.
	/// </summary>
	public struct LANGUAGE {
		public const int TOTAL = 2;
		public const int KOREAN = 0;
		public const int ENGLISH = 1;
	}
	
	/// <summary>
	/// Three sound kind indices, 0 to 2.
	/// </summary>
	public struct SOUNDS {
		public const int ANIMAL = 0;
		public const int NAME_KOR = 1;
		public const int NAME_ENG = 2;
	}
	
	/// <summary>
	/// Scene names handed to Application.LoadLevel; the shown flow is Title to Loading to Main, and
	/// Main back to Title.
	/// </summary>
	public struct SCENES {
		public const string TITLE = "Title";
		public const string MAIN = "Main";
		public const string LOADING = "Loading";
	}
	
	/// <summary>
	/// MainManager treats a raycast hit as a character only when the collider's tag equals this
	/// string.
	/// </summary>
	public struct TAGS {
		public const string CHARACTER = "Character";
	}
	
	/// <summary>
	/// Texture file names loaded from the character texture folder under Resources, one per animal.
	/// </summary>
	public struct ANIMALS {
		/// <summary>
		/// Used as the exclusive upper bound of Random.Range(int, int) in CharacterManager, so
		/// drawn numbers run 0 to 22, exactly the ANIMAL_NUMBER range; adding an animal means
		/// raising this count too.
		/// </summary>
		public const int MAX_ANIMAL = 23;
		public const string DOG = "ch_dog_01";
		public const string FROG = "ch_fro_01";
		public const string CAT = "ch_cat_01";
		public const string BEAR = "ch_bea_01";
		public const string RACCOON = "ch_rac_01";
		public const string EAGLE = "ch_egl_01";
		public const string PIG = "ch_pig_01";
		public const string HORSE = "ch_hor_01";
		public const string DEER = "ch_dee_01";
		public const string LION = "ch_lio_01";
		public const string COW = "ch_cow_01";
		public const string CHICKEN = "ch_chi_01";
		public const string CROCODILE = "ch_cro_01";
		public const string SHEEP = "ch_she_01";
		public const string DUCK = "ch_duc_01";
		public const string MONKEY = "ch_mon_01";
		public const string MOUSE = "ch_mou_01";
		public const string ELEPHANT = "ch_ele_01";
		public const string RHINOCEROS = "ch_rai_01";
		public const string PENGUIN = "ch_pen_01";
		public const string HIPPOPOTAMUS = "ch_hip_01";
		public const string HYENA = "ch_hye_01";
		public const string TIGER = "ch_tig_01";
	}
	
	/// <summary>
	/// Maps an ANIMAL_NUMBER to its texture file name, for example 9 gives the LION entry.
	/// </summary>
	public static string GetAnimalsFileName(int index) {
		switch(index) {
		case ANIMAL_NUMBER.DOG:
			return ANIMALS.DOG;
		case ANIMAL_NUMBER.FROG:
			return ANIMALS.FROG;
		case ANIMAL_NUMBER.CAT:
			return ANIMALS.CAT;
		case ANIMAL_NUMBER.BEAR:
			return ANIMALS.BEAR;
		case ANIMAL_NUMBER.RACCOON:
			return ANIMALS.RACCOON;
		case ANIMAL_NUMBER.EAGLE:
			return ANIMALS.EAGLE;
		case ANIMAL_NUMBER.PIG:
			return ANIMALS.PIG;
		case ANIMAL_NUMBER.HORSE:
			return ANIMALS.HORSE;
		case ANIMAL_NUMBER.DEER:
			return ANIMALS.DEER;
		case ANIMAL_NUMBER.LION:
			return ANIMALS.LION;
		case ANIMAL_NUMBER.COW:
			return ANIMALS.COW;
		case ANIMAL_NUMBER.CHICKEN:
			return ANIMALS.CHICKEN;
		case ANIMAL_NUMBER.CROCODILE:
			return ANIMALS.CROCODILE;
		case ANIMAL_NUMBER.SHEEP:
			return ANIMALS.SHEEP;
		case ANIMAL_NUMBER.DUCK:
			return ANIMALS.DUCK;
		case ANIMAL_NUMBER.MONKEY:
			return ANIMALS.MONKEY;
		case ANIMAL_NUMBER.MOUSE:
			return ANIMALS.MOUSE;
		case ANIMAL_NUMBER.ELEPHANT:
			return ANIMALS.ELEPHANT;
		case ANIMAL_NUMBER.RHINOCEROS:
			return ANIMALS.RHINOCEROS;
		case ANIMAL_NUMBER.PENGUIN:
			return ANIMALS.PENGUIN;
		case ANIMAL_NUMBER.HIPPOPOTAMUS:
			return ANIMALS.HIPPOPOTAMUS;
		case ANIMAL_NUMBER.HYENA:
			return ANIMALS.HYENA;
		case ANIMAL_NUMBER.TIGER:
			return ANIMALS.TIGER;
		// Any index outside 0 to 22, such as 23 or -1, yields the cat texture instead of failing
		// the load.
		default:
			return ANIMALS.CAT;
		}
	}
	
	/// <summary>
	/// Contiguous ids 0 to 22; every switch in this class keys on them, so a new animal needs an
	/// entry here, in ANIMALS, in both ANIMAL_NAME structs and in both lookup methods.
	/// </summary>
	public struct ANIMAL_NUMBER {
		public const int DOG = 0;
		public const int FROG = 1;
		public const int CAT = 2;
		public const int BEAR = 3;
		public const int RACCOON = 4;
		public const int EAGLE = 5;
		public const int PIG = 6;
		public const int HORSE = 7;
		public const int DEER = 8;
		public const int LION = 9;
		public const int COW = 10;
		public const int CHICKEN = 11;
		public const int CROCODILE = 12;
		public const int SHEEP = 13;
		public const int DUCK = 14;
		public const int MONKEY = 15;
		public const int MOUSE = 16;
		public const int ELEPHANT = 17;
		public const int RHINOCEROS = 18;
		public const int PENGUIN = 19;
		public const int HIPPOPOTAMUS = 20;
		public const int HYENA = 21;
		public const int TIGER = 22;
	}
	
	/// <summary>
	/// Display names written into the Main scene name labels, chosen through GetAnimalsName.
	/// </summary>
	public struct ANIMAL_NAME {
		public struct KOR {
			public const string DOG = "개";
			public const string FROG = "개구리";
			public const string CAT = "고양이";
			public const string BEAR = "곰";
			public const string RACCOON = "너구리";
			public const string EAGLE = "독수리";
			public const string PIG = "돼지";
			public const string HORSE = "말";
			public const string DEER = "사슴";
			public const string LION = "사자";
			public const string COW = "소";
			public const string CHICKEN = "닭";
			public const string CROCODILE = "악어";
			public const string SHEEP = "양";
			public const string DUCK = "오리";
			public const string MONKEY = "원숭이";
			public const string MOUSE = "쥐";
			public const string ELEPHANT = "코끼리";
			public const string RHINOCEROS = "코뿔소";
			public const string PENGUIN = "펭귄";
			public const string HIPPOPOTAMUS = "하마";
			public const string HYENA = "하이에나";
			public const string TIGER = "호랑이";
		}
		
		public struct ENG {
			public const string DOG = "Dog";
			public const string FROG = "Frog";
			public const string CAT = "Cat";
			public const string BEAR = "Bear";
			public const string RACCOON = "Raccoon";
			public const string EAGLE = "Eagle";
			public const string PIG = "Pig";
			public const string HORSE = "Horse";
			public const string DEER = "Deer";
			public const string LION = "Lion";
			public const string COW = "Cow";
			public const string CHICKEN = "Chicken";
			public const string CROCODILE = "Crocodile";
			public const string SHEEP = "Sheep";
			public const string DUCK = "Duck";
			public const string MONKEY = "Monkey";
			public const string MOUSE = "Mouse";
			public const string ELEPHANT = "Elephant";
			public const string RHINOCEROS = "Rhinoceros";
			public const string PENGUIN = "Penguin";
			public const string HIPPOPOTAMUS = "Hippopotamus";
			public const string HYENA = "Hyena";
			public const string TIGER = "Tiger";
		}
	}
	
	/// <summary>
	/// Switches first on the language, then on the animal number; for example (LANGUAGE.ENGLISH, 9)
	/// returns "Lion".
	/// </summary>
	public static string GetAnimalsName(int whatLanguage, int index) {
		switch(whatLanguage) {
		case LANGUAGE.KOREAN:
			switch(index) {
			case ANIMAL_NUMBER.DOG:
				return ANIMAL_NAME.KOR.DOG;
			case ANIMAL_NUMBER.FROG:
				return ANIMAL_NAME.KOR.FROG;
			case ANIMAL_NUMBER.CAT:
				return ANIMAL_NAME.KOR.CAT;
			case ANIMAL_NUMBER.BEAR:
				return ANIMAL_NAME.KOR.BEAR;
			case ANIMAL_NUMBER.RACCOON:
				return ANIMAL_NAME.KOR.RACCOON;
			case ANIMAL_NUMBER.EAGLE:
				return ANIMAL_NAME.KOR.EAGLE;
			case ANIMAL_NUMBER.PIG:
				return ANIMAL_NAME.KOR.PIG;
			case ANIMAL_NUMBER.HORSE:
				return ANIMAL_NAME.KOR.HORSE;
			case ANIMAL_NUMBER.DEER:
				return ANIMAL_NAME.KOR.DEER;
			case ANIMAL_NUMBER.LION:
				return ANIMAL_NAME.KOR.LION;
			case ANIMAL_NUMBER.COW:
				return ANIMAL_NAME.KOR.COW;
			case ANIMAL_NUMBER.CHICKEN:
				return ANIMAL_NAME.KOR.CHICKEN;
			case ANIMAL_NUMBER.CROCODILE:
				return ANIMAL_NAME.KOR.CROCODILE;
			case ANIMAL_NUMBER.SHEEP:
				return ANIMAL_NAME.KOR.SHEEP;
			case ANIMAL_NUMBER.DUCK:
				return ANIMAL_NAME.KOR.DUCK;
			case ANIMAL_NUMBER.MONKEY:
				return ANIMAL_NAME.KOR.MONKEY;
			case ANIMAL_NUMBER.MOUSE:
				return ANIMAL_NAME.KOR.MOUSE;
			case ANIMAL_NUMBER.ELEPHANT:
				return ANIMAL_NAME.KOR.ELEPHANT;
			case ANIMAL_NUMBER.RHINOCEROS:
				return ANIMAL_NAME.KOR.RHINOCEROS;
			case ANIMAL_NUMBER.PENGUIN:
				return ANIMAL_NAME.KOR.PENGUIN;
			case ANIMAL_NUMBER.HIPPOPOTAMUS:
				return ANIMAL_NAME.KOR.HIPPOPOTAMUS;
			case ANIMAL_NUMBER.HYENA:
				return ANIMAL_NAME.KOR.HYENA;
			case ANIMAL_NUMBER.TIGER:
				return ANIMAL_NAME.KOR.TIGER;
			// Unknown animal numbers fall back to the cat name in the requested language.
			default:
				return ANIMAL_NAME.KOR.CAT;
			}
		case LANGUAGE.ENGLISH:
			switch(index) {
			case ANIMAL_NUMBER.DOG:
				return ANIMAL_NAME.ENG.DOG;
			case ANIMAL_NUMBER.FROG:
				return ANIMAL_NAME.ENG.FROG;
			case ANIMAL_NUMBER.CAT:
				return ANIMAL_NAME.ENG.CAT;
			case ANIMAL_NUMBER.BEAR:
				return ANIMAL_NAME.ENG.BEAR;
			case ANIMAL_NUMBER.RACCOON:
				return ANIMAL_NAME.ENG.RACCOON;
			case ANIMAL_NUMBER.EAGLE:
				return ANIMAL_NAME.ENG.EAGLE;
			case ANIMAL_NUMBER.PIG:
				return ANIMAL_NAME.ENG.PIG;
			case ANIMAL_NUMBER.HORSE:
				return ANIMAL_NAME.ENG.HORSE;
			case ANIMAL_NUMBER.DEER:
				return ANIMAL_NAME.ENG.DEER;
			case ANIMAL_NUMBER.LION:
				return ANIMAL_NAME.ENG.LION;
			case ANIMAL_NUMBER.COW:
				return ANIMAL_NAME.ENG.COW;
			case ANIMAL_NUMBER.CHICKEN:
				return ANIMAL_NAME.ENG.CHICKEN;
			case ANIMAL_NUMBER.CROCODILE:
				return ANIMAL_NAME.ENG.CROCODILE;
			case ANIMAL_NUMBER.SHEEP:
				return ANIMAL_NAME.ENG.SHEEP;
			case ANIMAL_NUMBER.DUCK:
				return ANIMAL_NAME.ENG.DUCK;
			case ANIMAL_NUMBER.MONKEY:
				return ANIMAL_NAME.ENG.MONKEY;
			case ANIMAL_NUMBER.MOUSE:
				return ANIMAL_NAME.ENG.MOUSE;
			case ANIMAL_NUMBER.ELEPHANT:
				return ANIMAL_NAME.ENG.ELEPHANT;
			case ANIMAL_NUMBER.RHINOCEROS:
				return ANIMAL_NAME.ENG.RHINOCEROS;
			case ANIMAL_NUMBER.PENGUIN:
				return ANIMAL_NAME.ENG.PENGUIN;
			case ANIMAL_NUMBER.HIPPOPOTAMUS:
				return ANIMAL_NAME.ENG.HIPPOPOTAMUS;
			case ANIMAL_NUMBER.HYENA:
				return ANIMAL_NAME.ENG.HYENA;
			case ANIMAL_NUMBER.TIGER:
				return ANIMAL_NAME.ENG.TIGER;
			default:
				return ANIMAL_NAME.ENG.CAT;
			}
		}
		
		// Reached only for a language other than 0 or 1, such as 2, and then answers with the
		// Korean cat name.
		return ANIMAL_NAME.KOR.CAT;
	}
	
	/// <summary>
	/// Words for the digits zero to nine in each language.
	/// </summary>
	public struct PARENTAL_GATES_NUMBERS {
		public struct KOR {
			public const string ONE = "일";
			public const string TWO = "이";
			public const string THREE = "삼";
			public const string FOUR = "사";
			public const string FIVE = "오";
			public const string SIX = "육";
			public const string SEVEN = "칠";
			public const string EIGHT = "팔";
			public const string NINE = "구";
			public const string ZERO = "영";
		}
		public struct ENG {
			public const string ONE = "ONE";
			public const string TWO = "TWO";
			public const string THREE = "THREE";
			public const string FOUR = "FOUR";
			public const string FIVE = "FIVE";
			public const string SIX = "SIX";
			public const string SEVEN = "SEVEN";
			public const string EIGHT = "EIGHT";
			public const string NINE = "NINE";
			public const string ZERO = "ZERO";
		}
	}
	
	/// <summary>
	/// Opened by TitleManager only after the parental gate is answered correctly outside the start
	/// path.
	/// </summary>
	public struct WEBPAGE {
		public const string PRIVACY = "http://203.0.113.10/personal_information_1.html";
	}
	
	/// <summary>
	/// INDEX picks the message; each language struct carries the same message names plus an UNKNOWN
	/// fallback.
	/// </summary>
	public struct TOAST_MESSAGE {
		public struct INDEX {
			public const int ESCAPE = 0;
		}
		public struct KOR {
			public const string ESCAPE = "뒤로 버튼을 한번 더 누르시면 종료됩니다.";
			public const string UNKNOWN = "알 수 없음";
		}
		public struct ENG {
			public const string ESCAPE = "to leave application, touch back button.";
			public const string UNKNOWN = "Unknown";
		}
	}
	
	/// <summary>
	/// An unknown index in a known language gives that language's UNKNOWN text, while an unknown
	/// language gives the English one, unlike GetAnimalsName, which falls back to Korean.
	/// </summary>
	public static string GetToastMessage(int whatLanguage, int index) {
		switch(whatLanguage) {
		case LANGUAGE.KOREAN:
			switch(index) {
			case TOAST_MESSAGE.INDEX.ESCAPE:
				return TOAST_MESSAGE.KOR.ESCAPE;
			}
			return TOAST_MESSAGE.KOR.UNKNOWN;
		case LANGUAGE.ENGLISH:
			switch(index) {
			case TOAST_MESSAGE.INDEX.ESCAPE:
				return TOAST_MESSAGE.ENG.ESCAPE;
			}
			return TOAST_MESSAGE.ENG.UNKNOWN;
		}
		
		return TOAST_MESSAGE.ENG.UNKNOWN;
	}
	
	/// <summary>
	/// Every value other than LANGUAGE.KOREAN, including unknown ones, gets the English alert;
	/// TitleManager writes the result into its advertisement label.
	/// </summary>
	public static string GetAdvertiseAlert(int whatLanguage) {
		switch(whatLanguage) {
		case LANGUAGE.ENGLISH:
			return "game starts after advertisement.";
		case LANGUAGE.KOREAN:
			return "광고 시청이 끝나면 게임을 시작합니다.";
		default:
			return "game starts after advertisement.";
		}
	}
	
}
