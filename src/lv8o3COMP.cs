/*
 * When a walker enters this trigger, keeps the faster time under lv8o3best, marks lv8o3 as done,
 * and loads Introduction.
 */
using UnityEngine;

public class lv8o3COMP : MonoBehaviour {

	public float current;
	public float timerTwo;
	public float oldbest;

	void Update () 
	{
		// timerTwo is refreshed each frame with the seconds since this scene loaded, and that
		// value is the time compared.
		timerTwo = Time.timeSinceLevelLoad;
	}
	
	void OnTriggerEnter (Collider col)
	{
			
		var a = col.GetComponent("walk") as walk;
		a.speed = 5;
		oldbest = PlayerPrefs.GetFloat("lv8o3best");
		current = timerTwo;	
		if (PlayerPrefs.GetInt("lv8o3") == 0)
			oldbest = 1000;	
		if (current >= oldbest) {
		} else {
			PlayerPrefs.SetFloat("lv8o3best", current);
		}
		PlayerPrefs.SetInt("lv8o3", 1);	
		Application.LoadLevel("Introduction");
		menu.mainmenu = false;
		menu.level8select = true;
	
	}
}
