using UnityEngine;

public class lv5o4COMP : MonoBehaviour {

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
		oldbest = PlayerPrefs.GetFloat("lv5o4best");
		current = timerTwo;	
		// With no completion flag, the saved best is replaced by 1000, so the first finish under
		// 1000 seconds is always recorded.
		if (PlayerPrefs.GetInt("lv5o4") == 0)
			oldbest = 1000;	
		if (current >= oldbest) {
		} else {
			PlayerPrefs.SetFloat("lv5o4best", current);
		}
		PlayerPrefs.SetInt("lv5o4", 1);	
		Application.LoadLevel("Introduction");
		menu.mainmenu = false;
		menu.level5select = true;
	
	}
}
