using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (menu flags, PlayerPrefs, GUI, Input, Time), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for a test: resets the state that the scripts share, builds objects
/// and sends them messages as the engine does.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        menu.mainmenu = true;
        menu.howto = menu.levelselect = false;
        menu.level1select = menu.level2select = menu.level3select = menu.level4select = menu.level5select = false;
        menu.level6select = menu.level7select = menu.level8select = menu.level9select = false;
        PlayerPrefs.DeleteAll();
        GUI.calls.Clear();
        GUI.click = null;
        Input.anyKey = false;
        Input.keys.Clear();
        Input.axes.Clear();
        Time.deltaTime = 0.1f;
        Time.time = Time.timeSinceLevelLoad = 0;
        Screen.width = 1024;
        Screen.height = 768;
        Application.loadedLevel = 0;
        Application.levelAsked = null;
        Application.quitAsked = false;
        HeyzapLib.checkins.Clear();
        BoostSound.somBoost = WaterSound.somWater = false;
        walk.willMove = 1;
        walk.stop = false;
        iPhoneSettings.screenCanDarken = true;
    }

    /// <summary>One frame: time moves on by deltaTime, then Update and OnGUI go to every object.</summary>
    protected static List<GUICall> Frame(params GameObject[] objects)
    {
        Time.time += Time.deltaTime;
        Time.timeSinceLevelLoad += Time.deltaTime;
        GUI.calls.Clear();
        foreach (var o in objects)
        {
            o.SendMessage("Update");
        }
        foreach (var o in objects)
        {
            o.SendMessage("OnGUI");
        }
        return GUI.calls.ToList();
    }

    protected static string[] Texts(GameObject o)
    {
        return Frame(o).Select(c => c.text).ToArray();
    }

    /// <summary>Places a click in the middle of the rect drawn last with this text, and runs a frame.</summary>
    protected static void Click(GameObject o, string text)
    {
        var rect = Frame(o).Last(c => c.text == text).rect;
        ClickAt(o, rect);
    }

    protected static void ClickAt(GameObject o, Rect rect)
    {
        GUI.click = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Frame(o);
        GUI.click = null;
    }

    /// <summary>The player as a level holds it: controller, walk, its sound and its animation.</summary>
    protected static walk Player(float speed)
    {
        var player = new GameObject("player");
        player.AddComponent<CharacterController>();
        var w = player.AddComponent<walk>();
        w.speed = speed;
        player.AddComponent<AudioSource>();
        player.AddComponent<Animation>();
        return w;
    }

    protected static void Enter(Component trigger, walk player)
    {
        trigger.SendMessage("OnTriggerEnter", player.GetComponent(typeof(CharacterController)));
    }
}
