/*
 * Finish-line trigger: Update keeps timerTwo at seconds since level load; OnTriggerEnter saves it
 * as this level's best if faster, flags the level done, loads Introduction and sets
 * menu.level3select.
 */
using System;
using UnityEngine;
[Serializable]
public class lv3o1COMP : MonoBehaviour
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
        oldbest = UnityEngine.PlayerPrefs.GetFloat("lv3o1best");
        current = timerTwo;
        if (UnityEngine.PlayerPrefs.GetInt("lv3o1") == 0)
        {
            // Until the level is flagged, the best counts as 1000, so a first finish of 42.5 s is
            // saved.
            oldbest = 1000;
        }
        if (current < oldbest)
        {
            UnityEngine.PlayerPrefs.SetFloat("lv3o1best", current);
        }
        UnityEngine.PlayerPrefs.SetInt("lv3o1", 1);
        UnityEngine.Application.LoadLevel("Introduction");
        menu.mainmenu = false;
        menu.level3select = true;
    }
    
    public virtual void Main()
    { }
}
