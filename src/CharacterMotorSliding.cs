using UnityEngine;

[System.Serializable]
public class CharacterMotorSliding {

	// Does this character want to slide based on slope?
	public bool enabled;
	public float slidingSpeed;
	public float sidewaysControl;
	public float speedControl;

	public CharacterMotorSliding () {
		// Does this character want to slide based on slope?
		enabled = true;
		slidingSpeed= 15;
		sidewaysControl = 1;
		// These constructor values are the defaults a newly serialized instance starts with.
		speedControl = 0.4f;
	}
}
