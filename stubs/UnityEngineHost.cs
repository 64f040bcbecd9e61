// Stand-in for the static services of the Unity engine's API that the game's scripts call: GUI,
// Screen, Time, Input, Application, PlayerPrefs and the blank art types. The engine's values
// (screen size, time, keys, the click) are set by the host, and what the scripts ask of the
// engine (GUI calls, a level to load, quitting) is kept here for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Missing art is a blank placeholder; the name tells the host which one was drawn.</summary>
    public class Texture
    {
        public string name;
    }

    public class GUISkin
    {
    }

    /// <summary>One call of an OnGUI pass: "Button", "Label" or "DrawTexture".</summary>
    public record GUICall(string kind, Rect rect, string text, Color color);

    public static class GUI
    {
        public static GUISkin skin;

        public static Color contentColor = Color.white;

        /// <summary>Every call since the host last cleared the list.</summary>
        public static readonly List<GUICall> calls = new List<GUICall>();

        /// <summary>A click placed by the host; the first Button that holds it takes it.</summary>
        public static Vector2? click;

        public static bool Button(Rect position, string text)
        {
            calls.Add(new GUICall("Button", position, text, contentColor));
            if (click is Vector2 point && position.Contains(point))
            {
                click = null;
                return true;
            }
            return false;
        }

        public static bool Button(Rect position, Texture image)
        {
            return Button(position, image == null ? null : image.name);
        }

        public static void Label(Rect position, string text)
        {
            calls.Add(new GUICall("Label", position, text, contentColor));
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            calls.Add(new GUICall("DrawTexture", position, image == null ? null : image.name, contentColor));
        }
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float deltaTime, time, timeSinceLevelLoad;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool anyKey;

        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out var value) ? value : 0;
        }
    }

    public static class iPhoneSettings
    {
        public static bool screenCanDarken = true;
    }

    public static class Application
    {
        /// <summary>The index of the scene the host built last.</summary>
        public static int loadedLevel;

        /// <summary>The level the scripts asked for last: a name, or an index for a reload.</summary>
        public static object levelAsked;

        public static bool quitAsked;

        public static void LoadLevel(string name)
        {
            levelAsked = name;
        }

        public static void LoadLevel(int index)
        {
            levelAsked = index;
        }

        public static void Quit()
        {
            quitAsked = true;
        }
    }

    /// <summary>Keys kept in memory; a missing key, or one stored as the other type, reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int i ? i : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out var value) && value is float f ? f : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
