/*
 * Erases all saved PlayerPrefs whenever any collider enters this object's trigger.
 */
using UnityEngine;

public class deleteplayerprefs : MonoBehaviour {

	void Update () {
	
	}

	void OnTriggerEnter ()
	{
		PlayerPrefs.DeleteAll();
	}
}
