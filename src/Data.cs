/*
 * Lazily created singleton whose properties read and write PlayerPrefs keys on every access, so
 * settings persist across scenes and launches; InAdvertisement is stored as 1 or 0, and Language
 * and SoundType default to 0.
 */
using UnityEngine;

public class Data {
	
	private static Data _instance;
	
	public static Data Instance {
		get {
			if(_instance == null) {
				_instance = new Data();
			}
			return _instance;
		}
	}
	
	public Data() {
	}
	
	public bool InAdvertisement {
		get { 
			if(PlayerPrefs.GetInt("Data/InAdvertisement", 0) == 1) {
				return true;
			} else {
				return false;
			}
		}
		set {
			if(value == true) {
				PlayerPrefs.SetInt("Data/InAdvertisement", 1);
			} else {
				PlayerPrefs.SetInt("Data/InAdvertisement", 0);
			}
		}
	}
	
	public int SoundType {
		get { return PlayerPrefs.GetInt("Data/SoundType", 0); }
		set { PlayerPrefs.SetInt("Data/SoundType", value); }
	}
	
	public int Language {
		get { return PlayerPrefs.GetInt("Data/Language", 0); }
		set { PlayerPrefs.SetInt("Data/Language", value); }
	}
}
