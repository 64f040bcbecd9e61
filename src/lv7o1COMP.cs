/*
 * When a walker enters this trigger, keeps the faster time under lv7o1best, marks lv7o1 as done,
 * and loads Introduction.
 */
using UnityEngine;

public class lv7o1COMP : MonoBehaviour {

	public float current;
	public float timerTwo;
	public float oldbest;

	void Update () 
	{
		timerTwo = Time.timeSinceLevelLoad;
	}
	
	void OnTriggerEnter (Collider col)
	{
			
		// The entering collider needs a walk component, because its speed is then set to 5.
		var a = col.GetComponent("walk") as walk;
		a.speed = 5;
		oldbest = PlayerPrefs.GetFloat("lv7o1best");
		current = timerTwo;	
		if (PlayerPrefs.GetInt("lv7o1") == 0)
			oldbest = 1000;	
		if (current >= oldbest) {
		} else {
			PlayerPrefs.SetFloat("lv7o1best", current);
		}
		PlayerPrefs.SetInt("lv7o1", 1);	
		Application.LoadLevel("Introduction");
		menu.mainmenu = false;
		menu.level7select = true;
	
	}
}
