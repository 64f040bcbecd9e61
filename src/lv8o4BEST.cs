/*
 * Shows the float saved under PlayerPrefs key lv8o4best as a best label at the top-left, with a
 * level 8-4 caption 30 pixels above the bottom.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class lv8o4BEST : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin guiSkin;

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = guiSkin;
        UnityEngine.GUI.contentColor =  UnityEngine.Color.white;
        var _score = UnityEngine.PlayerPrefs.GetFloat("lv8o4best");
        // Truncates to two decimals: 12.3456 gives floor(1234.56) = 1234, then 12.34.
        _score = (UnityEngine.Mathf.Floor((_score*100)))/100;
        UnityEngine.GUI.Label((new UnityEngine.Rect(10, 45, 460, 460)), ("best: " + _score));
        UnityEngine.GUI.Label((new UnityEngine.Rect(10, UnityEngine.Screen.height - 30, 460, 460)), "level 8-4");
    }

    public virtual void Main()
    {
    }
}
