/*
 * Shows a textured button near the lower-right corner while menu.mainmenu is set, and calls
 * HeyzapLib.checkin when it is pressed.
 */
using System;

[Serializable]
public class heyzBUTTON : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin guiSkin;

    public UnityEngine.Texture hzt;

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = guiSkin;
        if (menu.mainmenu)
        {
            // Both sides are width/4.667, so the button is square: on 1024x768 it is 219 pixels
            // wide at about (800, 547).
            if (UnityEngine.GUI.Button((new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 4.667f - 5, UnityEngine.Screen.height - UnityEngine.Screen.height / 15.48f - UnityEngine.Screen.height / 4.48f, UnityEngine.Screen.width / 4.667f,  UnityEngine.Screen.width / 4.667f)), hzt))
            {
                HeyzapLib.checkin();
            }
        }
    }

    public virtual void Main()
    {
    }
}
