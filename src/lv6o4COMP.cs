/*
 * When a walker enters this trigger, keeps the faster time under lv6o4best, marks lv6o4 as done,
 * and loads Introduction.
 */
using UnityEngine;

public class lv6o4COMP : MonoBehaviour {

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
		oldbest = PlayerPrefs.GetFloat("lv6o4best");
		current = timerTwo;	
		// Before the first clear, old best becomes 1000, so a 42.5 s run, for example, is saved.
		if (PlayerPrefs.GetInt("lv6o4") == 0)
			oldbest = 1000;	
		if (current >= oldbest) {
		} else {
			PlayerPrefs.SetFloat("lv6o4best", current);
		}
		PlayerPrefs.SetInt("lv6o4", 1);	
		Application.LoadLevel("Introduction");
		menu.mainmenu = false;
		menu.level6select = true;
	
	}
}
