/*
 * Both components load a menu scene, either introduction or level select, on each frame that
 * Escape is held.
 */
using UnityEngine;


public class backtoINTRO : MonoBehaviour {
	
	void Update () {
	if (Input.GetKey(KeyCode.Escape))
	Application.LoadLevel("Introduction");
	}
}




public class backtoLVLSELECT : MonoBehaviour {
	
	void Update () {
	if (Input.GetKey(KeyCode.Escape))
	Application.LoadLevel("LevelSelect");
	}
}
