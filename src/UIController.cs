/*
 * Marks one of button_Sounds as the chosen sound type: that index is saved to Data.SoundType and
 * its button is disabled, while every other button is re-enabled and set to its normal state.
 */
using UnityEngine;

public class UIController : MonoBehaviour {
	
	public UIButton[] button_Sounds;
	
	public void SetSoundButtonState(int select) {
		if(select > button_Sounds.Length) return;
		
		for(int i=0; i<button_Sounds.Length; i++) {
			if(i == select) {
				Data.Instance.SoundType = i;
				button_Sounds[i].enabled = false;
				button_Sounds[i].SetState(UIButtonColor.State.Disabled, true);
			} else {
				button_Sounds[i].enabled = true;
				button_Sounds[i].SetState(UIButtonColor.State.Normal, true);
			}
		}
	}
}
