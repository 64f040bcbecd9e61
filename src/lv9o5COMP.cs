/*
 * When a walker enters this trigger, keeps the faster time under lv9o5best, marks lv9o5 as done,
 * and loads Introduction.
 */
using UnityEngine;

public class lv9o5COMP : MonoBehaviour {

	public float current;
	public float timerTwo;
	public float oldbest;

	void Update () 
	{
		timerTwo = Time.timeSinceLevelLoad;
	}
	
	void OnTriggerEnter (Collider col)
	{
			
		var a = col.GetComponent("walk") as walk;
		a.speed = 5;
		oldbest = PlayerPrefs.GetFloat("lv9o5best");
		current = timerTwo;	
		if (PlayerPrefs.GetInt("lv9o5") == 0)
			oldbest = 1000;	
		// Only a strictly lower time is written; a time equal to the stored best leaves it
		// unchanged.
		if (current >= oldbest) {
		} else {
			PlayerPrefs.SetFloat("lv9o5best", current);
		}
		PlayerPrefs.SetInt("lv9o5", 1);	
		Application.LoadLevel("Introduction");
		menu.mainmenu = false;
		menu.level9select = true;
	
	}
}
