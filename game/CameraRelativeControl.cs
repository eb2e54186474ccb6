using UnityEngine;

/// <summary>
/// Player controller state shared through statics. On the player it hands its CharacterController to
/// Sliding through character, and a raised sautphone (the phone's jump button) or sketesautphone (a
/// ramp) makes the grounded character jump with jumpSpeed.
/// </summary>
public class CameraRelativeControl : MonoBehaviour {
	static public CharacterController character;
	static public bool AnimSmatphone;
	static public bool assigui;
	static public bool assireouven;
	static public bool bou;
	static public bool collisioncaisse;
	static public bool pause;
	static public bool sautphone;
	static public bool sketesautphone;
	static public float inAirMultiplier = 0.25f;
	static public float jumpSpeed = 8;

	private float vitesseverticale;

	public void Awake () {
		character = GetComponent<CharacterController>();
	}

	public void FixedUpdate () {
		// Each request is cleared by the jump it starts; it waits while the character is in the air.
		if ((sautphone || sketesautphone) && character.isGrounded) {
			vitesseverticale = jumpSpeed;
			sautphone = false;
			sketesautphone = false;
		}
		if (vitesseverticale > 0) {
			character.Move(Vector3.up * vitesseverticale * Time.deltaTime);
			vitesseverticale -= Perso.gravity * Time.deltaTime;
		}
	}
}
