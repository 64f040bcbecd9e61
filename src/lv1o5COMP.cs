/*
 * Finish-line trigger: Update keeps timerTwo at seconds since level load; OnTriggerEnter saves it
 * as this level's best if faster, flags the level done, loads Introduction and sets
 * menu.level1select.
 */
using System;
using UnityEngine;
[Serializable]
public class lv1o5COMP : MonoBehaviour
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
        oldbest = UnityEngine.PlayerPrefs.GetFloat("lv1o5best");
        current = timerTwo;
        if (UnityEngine.PlayerPrefs.GetInt("lv1o5") == 0)
        {
            // Only on the first clear: the best counts as 1000 so a 48.3 s finish is saved, and
            // the HeyzapLib check-in is sent just this once.
            oldbest = 1000;
            HeyzapLib.checkin("I just completed all Very Easy levels!");
        }
        if (current < oldbest)
        {
            UnityEngine.PlayerPrefs.SetFloat("lv1o5best", current);
        }
        UnityEngine.PlayerPrefs.SetInt("lv1o5", 1);
        UnityEngine.Application.LoadLevel("Introduction");
        menu.mainmenu = false;
        menu.level1select = true;
    }
    
    public virtual void Main()
    { }
}
