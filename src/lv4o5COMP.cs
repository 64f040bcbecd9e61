/*
 * Finish-line trigger: Update keeps timerTwo at seconds since level load; OnTriggerEnter saves it
 * as this level's best if faster, flags the level done, loads Introduction and sets
 * menu.level4select.
 */
using System;
using UnityEngine;
[Serializable]
public class lv4o5COMP : MonoBehaviour
{
    public float current;
    public float timerTwo;
    public float oldbest;
    public virtual void  Update ()
    {
        timerTwo = UnityEngine.Time.timeSinceLevelLoad;
    }
    
    public virtual void  OnTriggerEnter ( Collider   col  )
    {
        var a = (walk) col.GetComponent(typeof(walk));
        a.speed = 5;
        oldbest = UnityEngine.PlayerPrefs.GetFloat("lv4o5best");
        current = timerTwo;
        if (UnityEngine.PlayerPrefs.GetInt("lv4o5") == 0)
        {
            // Only on the first clear: the HeyzapLib check-in is sent once, and the best counts as
            // 1000 so a 48.3 s finish is saved.
            HeyzapLib.checkin("I just completed all Hard levels!");
            oldbest = 1000;
        }
        if (current < oldbest)
        {
            UnityEngine.PlayerPrefs.SetFloat("lv4o5best", current);
        }
        UnityEngine.PlayerPrefs.SetInt("lv4o5", 1);
        UnityEngine.Application.LoadLevel("Introduction");
        menu.mainmenu = false;
        menu.level4select = true;
    }
    
    public virtual void Main()
    { }
}
