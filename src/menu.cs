/*
 * Runs the title, help and level-select screens as a state machine of static bool flags, drawing
 * in each OnGUI pass every screen whose flag is set. Update copies forty-five per-level progress
 * integers out of PlayerPrefs every frame, and OnGUI reads them to decide which difficulty and
 * level buttons appear. Each click clears the current flag and sets the next one, so starting from
 * mainmenu alone one screen is up at a time. Being static, the flags outlive scene loads and are
 * also read by heyzBUTTON.
 */
using System;

[Serializable]
public class menu : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Assigned to GUI.skin first thing in OnGUI, so every control of this menu uses it.
    /// </summary>
    public UnityEngine.GUISkin guiSkin;

    /// <summary>
    /// Help image drawn at a fixed 512 by 256 pixels while howto is set.
    /// </summary>
    public UnityEngine.Texture instl;

    public UnityEngine.Texture instr;

    /// <summary>
    /// Set by the help button and cleared by the help screen's back button, which returns to
    /// mainmenu.
    /// </summary>
    public static bool howto = false;

    /// <summary>
    /// Difficulty screen flag; set by play and by the back button of each level grid.
    /// </summary>
    public static bool levelselect = false;

    /// <summary>
    /// Each levelNselect flag shows the five-button grid of one level set; OnGUI draws grids for
    /// sets 1 to 4.
    /// </summary>
    public static bool level1select = false;

    public static bool level2select = false;

    public static bool level3select = false;

    public static bool level4select = false;

    public static bool level5select = false;

    public static bool level6select = false;

    public static bool level7select = false;

    public static bool level8select = false;

    public static bool level9select = false;

    /// <summary>
    /// The only flag that starts true, so the title screen is what first shows; heyzBUTTON draws
    /// its button only while it is set.
    /// </summary>
    public static bool mainmenu = true;

    /// <summary>
    /// Each lvNoM field mirrors PlayerPrefs key lvNoM; exactly 1 unlocks the next level in set N,
    /// and for M = 5 the next difficulty. Any other value, including the 0 returned for a missing
    /// key, keeps it locked.
    /// </summary>
    public int lv1o1;

    public int lv1o2;

    public int lv1o3;

    public int lv1o4;

    public int lv1o5;

    public int lv2o1;

    public int lv2o2;

    public int lv2o3;

    public int lv2o4;

    public int lv2o5;

    public int lv3o1;

    public int lv3o2;

    public int lv3o3;

    public int lv3o4;

    public int lv3o5;

    public int lv4o1;

    public int lv4o2;

    public int lv4o3;

    public int lv4o4;

    public int lv4o5;

    public int lv5o1;

    public int lv5o2;

    public int lv5o3;

    public int lv5o4;

    public int lv5o5;

    public int lv6o1;

    public int lv6o2;

    public int lv6o3;

    public int lv6o4;

    public int lv6o5;

    public int lv7o1;

    public int lv7o2;

    public int lv7o3;

    public int lv7o4;

    public int lv7o5;

    public int lv8o1;

    public int lv8o2;

    public int lv8o3;

    public int lv8o4;

    public int lv8o5;

    public int lv9o1;

    public int lv9o2;

    public int lv9o3;

    public int lv9o4;

    public int lv9o5;

    /// <summary>
    /// Re-reads all forty-five keys every frame rather than once, so a value saved to PlayerPrefs
    /// while the menu is open takes effect on the next frame's GUI.
    /// </summary>
    public virtual void Update()
    {
        // These integer keys are separate from the float lvNoMbest keys that the BEST label
        // scripts read, for example lv7o3 here and lv7o3best there.
        lv1o1 = (UnityEngine.PlayerPrefs.GetInt("lv1o1"));
        lv1o2 = (UnityEngine.PlayerPrefs.GetInt("lv1o2"));
        lv1o3 = (UnityEngine.PlayerPrefs.GetInt("lv1o3"));
        lv1o4 = (UnityEngine.PlayerPrefs.GetInt("lv1o4"));
        lv1o5 = (UnityEngine.PlayerPrefs.GetInt("lv1o5"));
        lv2o1 = (UnityEngine.PlayerPrefs.GetInt("lv2o1"));
        lv2o2 = (UnityEngine.PlayerPrefs.GetInt("lv2o2"));
        lv2o3 = (UnityEngine.PlayerPrefs.GetInt("lv2o3"));
        lv2o4 = (UnityEngine.PlayerPrefs.GetInt("lv2o4"));
        lv2o5 = (UnityEngine.PlayerPrefs.GetInt("lv2o5"));
        lv3o1 = (UnityEngine.PlayerPrefs.GetInt("lv3o1"));
        lv3o2 = (UnityEngine.PlayerPrefs.GetInt("lv3o2"));
        lv3o3 = (UnityEngine.PlayerPrefs.GetInt("lv3o3"));
        lv3o4 = (UnityEngine.PlayerPrefs.GetInt("lv3o4"));
        lv3o5 = (UnityEngine.PlayerPrefs.GetInt("lv3o5"));
        lv4o1 = (UnityEngine.PlayerPrefs.GetInt("lv4o1"));
        lv4o2 = (UnityEngine.PlayerPrefs.GetInt("lv4o2"));
        lv4o3 = (UnityEngine.PlayerPrefs.GetInt("lv4o3"));
        lv4o4 = (UnityEngine.PlayerPrefs.GetInt("lv4o4"));
        lv4o5 = (UnityEngine.PlayerPrefs.GetInt("lv4o5"));
        lv5o1 = (UnityEngine.PlayerPrefs.GetInt("lv5o1"));
        lv5o2 = (UnityEngine.PlayerPrefs.GetInt("lv5o2"));
        lv5o3 = (UnityEngine.PlayerPrefs.GetInt("lv5o3"));
        lv5o4 = (UnityEngine.PlayerPrefs.GetInt("lv5o4"));
        lv5o5 = (UnityEngine.PlayerPrefs.GetInt("lv5o5"));
        lv6o1 = (UnityEngine.PlayerPrefs.GetInt("lv6o1"));
        lv6o2 = (UnityEngine.PlayerPrefs.GetInt("lv6o2"));
        lv6o3 = (UnityEngine.PlayerPrefs.GetInt("lv6o3"));
        lv6o4 = (UnityEngine.PlayerPrefs.GetInt("lv6o4"));
        lv6o5 = (UnityEngine.PlayerPrefs.GetInt("lv6o5"));
        lv7o1 = (UnityEngine.PlayerPrefs.GetInt("lv7o1"));
        lv7o2 = (UnityEngine.PlayerPrefs.GetInt("lv7o2"));
        lv7o3 = (UnityEngine.PlayerPrefs.GetInt("lv7o3"));
        lv7o4 = (UnityEngine.PlayerPrefs.GetInt("lv7o4"));
        lv7o5 = (UnityEngine.PlayerPrefs.GetInt("lv7o5"));
        lv8o1 = (UnityEngine.PlayerPrefs.GetInt("lv8o1"));
        lv8o2 = (UnityEngine.PlayerPrefs.GetInt("lv8o2"));
        lv8o3 = (UnityEngine.PlayerPrefs.GetInt("lv8o3"));
        lv8o4 = (UnityEngine.PlayerPrefs.GetInt("lv8o4"));
        lv8o5 = (UnityEngine.PlayerPrefs.GetInt("lv8o5"));
        lv9o1 = (UnityEngine.PlayerPrefs.GetInt("lv9o1"));
        lv9o2 = (UnityEngine.PlayerPrefs.GetInt("lv9o2"));
        lv9o3 = (UnityEngine.PlayerPrefs.GetInt("lv9o3"));
        lv9o4 = (UnityEngine.PlayerPrefs.GetInt("lv9o4"));
        lv9o5 = (UnityEngine.PlayerPrefs.GetInt("lv9o5"));
    }

    /// <summary>
    /// Screens are tested in a fixed order and a click changes the flags mid-pass: after play, the
    /// levelselect block further down draws in the same pass, but after back to mainmenu the title
    /// appears only on the next pass. GUI.Button reports true only on the event where the click
    /// completes, so each transition fires once per click.
    /// </summary>
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = guiSkin;
        if (mainmenu)
        {
            // Position scales with the screen while size stays 128 pixels: x = width - width/2.5 =
            // 0.6 width and y = height - height/1.6 = 0.375 height, so on 1024x768 play sits at
            // (614, 288).
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.6f, 128, 128)), "play"))
            {
                mainmenu = false;
                levelselect = true;
            }
            // Same row as play; x = width - width/1.35, about 0.26 width, so 265 on a 1024-wide
            // screen.
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.35f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.6f, 128, 128)), "help"))
            {
                mainmenu = false;
                howto = true;
            }
            // Quit sits lower and between them: on 1024x768, x = 1024 - 588.5 = 435 and y = 768 -
            // 326.8 = 441. Application.Quit is ignored when running in the editor.
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.74f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.35f, 128, 128)), "quit"))
            {
                UnityEngine.Application.Quit();
            }
            // contentColor is not restored here, so controls drawn after this in the same pass,
            // such as a help screen opened by this click, also get red text.
            UnityEngine.GUI.contentColor =  UnityEngine.Color.red;
            // Anchored 30 pixels above the bottom edge, at x = 10.
            UnityEngine.GUI.Label((new UnityEngine.Rect(10, UnityEngine.Screen.height - 30, 450, 50)), "new levels every monday");
        }
        if (howto)
        {
            // Help image at x = width - width/1.32, about 0.24 width, and y = height -
            // height/1.35, about 0.26 height: 248 and 199 on 1024x768.
            UnityEngine.GUI.DrawTexture((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.32f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.35f, 512, 256)), instl);
            // Every sub-screen puts back in this same rect, a fixed 275 pixels from the right and
            // 135 from the bottom, so on 1024x768 it is at (749, 633) on all of them.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                howto = false;
                mainmenu = true;
            }
        }
        if (levelselect)
        {
            // Back clears levelselect while this block is already running, so the rest of it still
            // draws for this pass and the title returns on the next.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                levelselect = false;
                mainmenu = true;
            }
            // Very Easy has no unlock test and is offered whenever this screen shows. The grid
            // uses three columns at width/1.135, /1.57 and /2.45 from the right, about x = 122,
            // 372 and 606 on a 1024-wide screen.
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "Very Easy"))
            {
                levelselect = false;
                level1select = true;
            }
            // Easy opens only when lv1o5 is exactly 1; otherwise a button labelled locked is drawn
            // in the same rect and its click result is discarded, so pressing it does nothing.
            if ((lv1o5 == 1))
            {
                if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "Easy"))
                {
                    levelselect = false;
                    level2select = true;
                }
            }
            else
            {
                UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "locked");
            }
            // Normal follows the same pattern, gated on lv2o5.
            if ((lv2o5 == 1))
            {
                if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "Normal"))
                {
                    levelselect = false;
                    level3select = true;
                }
            }
            else
            {
                UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "locked");
            }
            // Hard sits on the second row, y = height - height/2.1, about 402 on a 768-high
            // screen, gated on lv3o5.
            if ((lv3o5 == 1))
            {
                if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "hard"))
                {
                    levelselect = false;
                    level4select = true;
                }
            }
            else
            {
                UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "locked");
            }
        }
        // Set 1 grid: 1-1 to 1-3 on the first row, 1-4 in the first column and 1-5 in the third
        // column of the second row, leaving the middle of that row empty.
        if (level1select)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                level1select = false;
                levelselect = true;
            }
            // The first level of a set has no unlock test; LoadLevel switches scenes by name, so a
            // scene named lv1o1 has to be in the build's scene list.
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 1-1"))
            {
                // The static flags are not reset here, so if this menu scene is loaded again
                // later, level1select is still true and this grid reopens instead of the title,
                // unless other code clears the flags.
                UnityEngine.Application.LoadLevel("lv1o1");
            }
            // The && short-circuits: while lv1o1 is not 1 the button is not drawn at all, rather
            // than shown as locked; once it is 1 a click loads scene lv1o2.
            if (((lv1o1 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 1-2")))
            {
                UnityEngine.Application.LoadLevel("lv1o2");
            }
            if (((lv1o2 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 1-3")))
            {
                UnityEngine.Application.LoadLevel("lv1o3");
            }
            if (((lv1o3 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 1-4")))
            {
                UnityEngine.Application.LoadLevel("lv1o4");
            }
            // Level 1-5 takes the third column of row two, gated on lv1o4; lv1o5 in turn gates
            // Easy on the difficulty screen.
            if (((lv1o4 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 1-5")))
            {
                UnityEngine.Application.LoadLevel("lv1o5");
            }
        }
        // Set 2 uses the same layout and chaining as set 1, with each level gated on lv2o1 to
        // lv2o4.
        if (level2select)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                level2select = false;
                levelselect = true;
            }
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 2-1"))
            {
                UnityEngine.Application.LoadLevel("lv2o1");
            }
            if (((lv2o1 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 2-2")))
            {
                UnityEngine.Application.LoadLevel("lv2o2");
            }
            if (((lv2o2 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 2-3")))
            {
                UnityEngine.Application.LoadLevel("lv2o3");
            }
            if (((lv2o3 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 2-4")))
            {
                UnityEngine.Application.LoadLevel("lv2o4");
            }
            if (((lv2o4 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 2-5")))
            {
                UnityEngine.Application.LoadLevel("lv2o5");
            }
        }
        // Set 3 repeats the pattern, gated on lv3o1 to lv3o4; lv3o5 then gates hard.
        if (level3select)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                level3select = false;
                levelselect = true;
            }
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 3-1"))
            {
                UnityEngine.Application.LoadLevel("lv3o1");
            }
            if (((lv3o1 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 3-2")))
            {
                UnityEngine.Application.LoadLevel("lv3o2");
            }
            if (((lv3o2 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 3-3")))
            {
                UnityEngine.Application.LoadLevel("lv3o3");
            }
            if (((lv3o3 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 3-4")))
            {
                UnityEngine.Application.LoadLevel("lv3o4");
            }
            if (((lv3o4 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 3-5")))
            {
                UnityEngine.Application.LoadLevel("lv3o5");
            }
        }
        // Set 4 is reached through hard and reuses the layout for its four scene buttons.
        if (level4select)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width - 275, UnityEngine.Screen.height - 135, 128, 128), "back"))
            {
                level4select = false;
                levelselect = true;
            }
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 4-1"))
            {
                UnityEngine.Application.LoadLevel("lv4o1");
            }
            if (((lv4o1 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.57f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "level 4-2")))
            {
                UnityEngine.Application.LoadLevel("lv4o2");
            }
            // The third slot shows soon once lv4o2 is 1 and loads nothing when pressed.
            if (((lv4o2 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 1.267f, 256, 128)), "soon")))
            {
            }
            // Level 4-4 is gated on lv4o3, and no button in this menu loads a scene lv4o3, so this
            // appears only once that key holds 1.
            if (((lv4o3 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 1.135f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 4-4")))
            {
                UnityEngine.Application.LoadLevel("lv4o4");
            }
            // Level 4-5 follows once lv4o4 is 1.
            if (((lv4o4 == 1) && UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 2.45f, UnityEngine.Screen.height - UnityEngine.Screen.height / 2.1f, 256, 128)), "level 4-5")))
            {
                UnityEngine.Application.LoadLevel("lv4o5");
            }
        }
    }

    public virtual void Main()
    {
    }
}
