/*
 * Two trigger obstacles for the walker. spike ends a run: OnTriggerEnter halts the shared static
 * walk state and the entering walker, and sets dead so OnGUI shows the restart text. It then
 * reloads the scene after 1.75 s, or sooner on any key seen by Update. waterbarrier spins and cuts
 * the speed of whatever walks through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class spike : MonoBehaviour
{
    public UnityEngine.GUISkin guiSkin;
    public bool dead;
    public virtual void  Update ()
    {
        if (dead == true && UnityEngine.Input.anyKey == true)
        {
            // Static fields keep their value across a scene reload, so stop is cleared here or the
            // reloaded level would start halted.
            walk.stop = false;
            dead = false;
            UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
        }
    }
    
    public virtual IEnumerator  OnTriggerEnter ( Collider   col  )
    {
        // global:: is needed because the local named walk below shadows the type throughout this
        // block.
        global::walk.willMove = 0;
        global::walk.stop = true;
        col.audio.Play();
        var walk = (walk) col.GetComponent(typeof(walk));
        var hud = (HUDwhite) this.GetComponent(typeof(HUDwhite));
        walk.gain = 0;
        walk.speed = 0;
        dead = true;
        yield return new UnityEngine.WaitForSeconds(1.75f);
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }
    
    public virtual void  OnGUI ()
    {
        UnityEngine.GUI.skin = guiSkin;
        if (dead == true)
        {
            UnityEngine.GUI.contentColor = UnityEngine.Color.white;
            UnityEngine.GUI.Label(new UnityEngine.Rect(170, 200, 700, 700), "you died! Touch anywhere to restart.");
        }
    }
    
    public virtual void Main()
    { }
    
    public spike()
    {
        dead = false;
    }
}

[Serializable]
public class waterbarrier : MonoBehaviour
{
    public int slower;
    public virtual void  Update ()
    {
        this.transform.Rotate(UnityEngine.Vector3.up * 35 * UnityEngine.Time.deltaTime);
    }
    
    public virtual void  OnTriggerEnter ( Collider   col  )
    {
        WaterSound.somWater = true;
        var a = (walk) col.GetComponent(typeof(walk));
        a.speed -= slower;
    }
    
    public virtual void Main()
    { }
}
