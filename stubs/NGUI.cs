// Stand-in for the NGUI widgets that the game's scripts use: buttons with their colour state, and
// labels. A click is delivered by the host as NGUI's camera would.
using System;
using UnityEngine;

public class UIButtonColor : MonoBehaviour {
	
	public enum State {
		Normal,
		Hover,
		Pressed,
		Disabled,
	}
	
	public State state;
	
	public void SetState(State state, bool instant) {
		this.state = state;
	}
}

public class UIButton : UIButtonColor {
	public static UIButton current;
	
	// The handler that the scene wired.
	public Action onClick;
	
	// Only an enabled button on an object active in the hierarchy takes the click.
	public bool Click() {
		if(!enabled || !gameObject.activeInHierarchy) return false;
		
		current = this;
		onClick();
		current = null;
		return true;
	}
}

public class UILabel : MonoBehaviour {
	public string text;
}
