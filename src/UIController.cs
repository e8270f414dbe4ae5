using UnityEngine;

public class UIController : MonoBehaviour {
	
	public UIButton[] button_Sounds;
	
	public void SetSoundButtonState(int select) {
		// Any selection above the button count is rejected here.
		if(select > button_Sounds.Length) return;
	}
}
