using UnityEngine;

[AddComponentMenu ("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class controllercustom : MonoBehaviour {

	private CharacterMotor motor;


	void Awake () {
		motor = GetComponent(typeof(CharacterMotor)) as CharacterMotor;
	}

	void Update () {
		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		// Zero input is skipped so the length is never divided by zero. Example: a stick at 0.5
		// gives 0.25, and a diagonal of length 1.41 clamps to 1.
		if (directionVector != Vector3.zero) {
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
			
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
			
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength;
		}
		
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;
		// Any key or mouse button held this frame requests a jump, not only a jump button.
		motor.inputJump = Input.anyKey;
	}
}
