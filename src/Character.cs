using UnityEngine;

/// <summary>
/// One animal on screen. CharacterManager leads it through its states: it rests off screen,
/// appears by walking to its home, waits there delayed until the chain moves on, then stays idle
/// until it is touched and escapes.
/// </summary>
public class Character : MonoBehaviour {
	
	// distance per second of scaled time
	private const float SPEED = 10.0f;
	
	private enum STATE {
		REST,
		APPEAR,
		DELAY,
		IDLE,
		ESCAPE,
	}
	
	private STATE state = STATE.REST;
	
	private Vector3 initialPosition;
	private Vector3 originPosition;
	private Vector3 escapePosition;
	
	/// <summary>
	/// UPDATE THIS INSTANCE
	/// </summary>
	private void Update () {
		if(state == STATE.APPEAR) {
			if(MoveTo(originPosition)) {
				state = STATE.DELAY;
			}
		} else if(state == STATE.ESCAPE) {
			if(MoveTo(escapePosition)) {
				// back behind the side it came from
				transform.localPosition = initialPosition;
				state = STATE.REST;
			}
		}
	}
	
	// Steps toward the destination and tells whether it has been reached.
	private bool MoveTo(Vector3 destination) {
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, destination, SPEED * Time.deltaTime);
		
		return transform.localPosition.Equals(destination);
	}
	
	public void Initialize(Vector3 initialPosition, float originX, Vector3 escapePosition) {
		this.initialPosition = initialPosition;
		this.originPosition = new Vector3(originX, initialPosition.y, initialPosition.z);
		this.escapePosition = escapePosition;
		
		transform.localPosition = initialPosition;
		state = STATE.REST;
	}
	
	public void Appear() {
		if(state == STATE.REST) {
			state = STATE.APPEAR;
		}
	}
	
	/// <summary>
	/// Ends the delay of an arrived character. A resting, appearing or escaping one keeps its state,
	/// so a character that already ran away can still rest and let a new round start.
	/// </summary>
	public void Idle() {
		if(state == STATE.DELAY) {
			state = STATE.IDLE;
		}
	}
	
	// A touched character on screen runs away.
	public void Damage() {
		if(state == STATE.APPEAR || state == STATE.DELAY || state == STATE.IDLE) {
			state = STATE.ESCAPE;
		}
	}
	
	public bool isRest() {
		return state == STATE.REST;
	}
	
	public bool isAppear() {
		return state == STATE.APPEAR;
	}
	
	public bool isDelay() {
		return state == STATE.DELAY;
	}
	
}
