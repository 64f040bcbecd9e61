using UnityEngine;

/// <summary>
/// Moves the player through its CharacterController: along inputMoveDirection at maxSpeed, and up
/// at jumpSpeed when inputJump is set on the ground, after which gravity brings it back down.
/// controllercustom sets both inputs every frame.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour {

	public Vector3 inputMoveDirection = Vector3.zero;
	public bool inputJump = false;

	// Units per second along the input direction
	public float maxSpeed = 10;
	// Upward units per second when a jump starts
	public float jumpSpeed = 8;
	// Units per second taken off the upward speed every second
	public float gravity = 20;

	private CharacterController controller;
	private float verticalSpeed = 0;

	void Awake () {
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
	}

	void Update () {
		if (controller.isGrounded) {
			verticalSpeed = inputJump ? jumpSpeed : 0;
		}
		verticalSpeed -= gravity * Time.deltaTime;
		controller.Move((inputMoveDirection * maxSpeed + Vector3.up * verticalSpeed) * Time.deltaTime);
	}
}
