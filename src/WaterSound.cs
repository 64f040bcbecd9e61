/*
 * Plays the attached audio once each time other code sets the static somWater flag, then clears
 * it.
 */
using System;

[Serializable]
public class WaterSound : UnityEngine.MonoBehaviour
{
    public static bool somWater = false;

    public virtual void Update()
    {
        if (somWater)
        {
            audio.Play();
            somWater = false;
        }
    }

    public virtual void Main()
    {
    }
}
