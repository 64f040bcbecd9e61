// Plays the engine's part for one run through the game with the engine stand-in in stubs/: it
// builds each scene from code, runs frames at a fixed time step, places clicks inside the rects
// that the screens drew, sends OnTriggerEnter when the player reaches a trigger, and prints what
// each screen drew and what the level stored.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// A deltaTime of 0.05 gives 20 frames to each second of play, so the 1000-frame cap below is 50
// seconds of level time. The screen size is what the scripts read when they place their rects.
Screen.width = 1024;
Screen.height = 768;
Time.deltaTime = 0.05f;

Console.WriteLine("== scene Introduction");
var scene = Introduction();
Print(Frame());
// Each Click takes one frame to find where the text was drawn and one to deliver the click. It
// takes one more frame to print the new screen, but only if no level was asked for.
Click("play");
Click("Very Easy");
Click("level 1-1");

Console.WriteLine("== scene " + Application.levelAsked);
// Add appends to whatever list scene holds at the time, so scene has to be replaced before the
// level's objects are added.
scene = new List<GameObject>();
var player = Add("player", typeof(CharacterController), typeof(walk), typeof(controllercustom), typeof(AudioSource), typeof(Animation));
var runner = (walk)player.GetComponent(typeof(walk));
// This component is the argument sent with every OnTriggerEnter below.
var collider = player.GetComponent(typeof(CharacterController));
runner.speed = 10;
var boost = Add("redpower", typeof(redpower));
((redpower)boost.GetComponent(typeof(redpower))).power = 5;
var water = Add("waterbarrier", typeof(waterbarrier));
((waterbarrier)water.GetComponent(typeof(waterbarrier))).slower = 5;
var finish = Add("finish", typeof(lv1o1COMP));
var sounds = new[] { Add("boostsound", typeof(BoostSound), typeof(AudioSource)), Add("watersound", typeof(WaterSound), typeof(AudioSource)) }
    .Select(o => (AudioSource)o.GetComponent(typeof(AudioSource))).ToArray();
var heard = new int[sounds.Length];
// Each trigger fires once, the first frame the player's z reaches its value. It is then removed
// from track.
var track = new List<(GameObject trigger, float z)> { (boost, 4), (water, 10), (finish, 16) };
// Index 1 lets a reload by index point back at this scene. levelAsked is cleared so that the loop
// ends on the scripts' next request. timeSinceLevelLoad restarts so a stored time counts from the
// level start.
Application.loadedLevel = 1;
Application.levelAsked = null;
Time.timeSinceLevelLoad = 0;
for (var frames = 0; Application.levelAsked == null && frames < 1000; frames++)
{
    Frame();
    for (var i = 0; i < sounds.Length; i++)
    {
        // heard[i] counts the plays already printed, so each Play is printed once, even when
        // several happen in one frame.
        for (; heard[i] < sounds[i].playCount; heard[i]++)
        {
            Console.WriteLine("  " + sounds[i].gameObject.name + " played");
        }
    }
    // ToList copies the matches first, because track is changed inside the loop. Several triggers
    // can fire in the same frame if the player passed more than one z.
    foreach (var (trigger, z) in track.Where(t => player.transform.position.z >= t.z).ToList())
    {
        track.Remove((trigger, z));
        trigger.SendMessage("OnTriggerEnter", collider);
        Console.WriteLine($"t={Time.timeSinceLevelLoad:0.00} player reaches {trigger.name} at z={z}: speed {runner.speed}");
    }
}
Console.WriteLine("the scripts ask for " + Application.levelAsked);
// A key never stored reads 0 here.
Console.WriteLine($"stored lv1o1best={PlayerPrefs.GetFloat("lv1o1best"):0.00} lv1o1={PlayerPrefs.GetInt("lv1o1")}");

Console.WriteLine("== scene Introduction");
scene = Introduction();
Application.loadedLevel = 0;
Print(Frame());

List<GameObject> Introduction()
{
    scene = new List<GameObject>();
    var o = Add("Introduction", typeof(menu), typeof(heyzBUTTON));
    ((menu)o.GetComponent(typeof(menu))).instl = new Texture { name = "instl" };
    ((heyzBUTTON)o.GetComponent(typeof(heyzBUTTON))).hzt = new Texture { name = "heyzap" };
    return scene;
}

GameObject Add(string name, params Type[] components)
{
    var o = new GameObject(name);
    foreach (var type in components)
    {
        o.AddComponent(type);
    }
    scene.Add(o);
    return o;
}

// Every object gets Update before any gets OnGUI. GUI.calls is cleared first, so the returned copy
// holds only this frame's draws.
List<GUICall> Frame()
{
    Time.time += Time.deltaTime;
    Time.timeSinceLevelLoad += Time.deltaTime;
    GUI.calls.Clear();
    scene.ForEach(o => o.SendMessage("Update"));
    scene.ForEach(o => o.SendMessage("OnGUI"));
    return GUI.calls.ToList();
}

void Print(List<GUICall> calls)
{
    Console.WriteLine("screen: " + string.Join(", ", calls.Select(c => c.kind + " \"" + c.text + "\"")));
}

void Click(string text)
{
    // Last throws if nothing was drawn with this text. A rect of (100, 200, 80, 40) puts the click
    // at (140, 220), and the first Button whose rect holds that point takes it.
    var rect = Frame().Last(c => c.text == text).rect;
    GUI.click = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
    Console.WriteLine("click \"" + text + "\"");
    Frame();
    if (Application.levelAsked == null)
    {
        Print(Frame());
    }
}
