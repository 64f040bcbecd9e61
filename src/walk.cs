/*
 * Each frame moves the character along its facing at speed/5, scaled by static willMove, and
 * raises speed by gain per second; Escape returns to Introduction.
 */
using UnityEngine;

public class walk : MonoBehaviour 
{
	private Vector3 moveDirection = Vector3.zero;
	public float speed;
	public int time = 0;
	public int gain = 0;
	public static float willMove = 1;
	public static bool stop = false;

	void Awake ()
	{
		willMove = 1;
	}
	
	void Update () 
	{
		
		iPhoneSettings.screenCanDarken = false;
		
		if (Input.GetKey(KeyCode.Escape))
		{
		Application.LoadLevel("Introduction");
		}
		
		CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		
		// Negative speeds are clamped to 0 before moving.
		if (this.speed <= 0) {
			this.speed = 0;
		}
		if (this.speed <= 9999) {
			// For example, speed 10 with willMove 1 moves 2 units per second forward, and a gain
			// of 3 adds 3 to speed each second.
			controller.SimpleMove (forward * this.speed / 5 * willMove);
			this.speed = this.speed + this.gain * Time.deltaTime;
		
		}
	}
	
	public void pararAnimation()
	{
		animation.Stop();
	}
	
	public float getSpeed () 
	{
		return speed;
	}
	
}
