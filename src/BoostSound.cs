/*
 * redpower sets somBoost on trigger entry; Update plays the attached audio once and then clears
 * the flag.
 */
using System;

[Serializable]
public class BoostSound : UnityEngine.MonoBehaviour
{
    public static bool somBoost = false;

    public virtual void Update()
    {
        if (somBoost)
        {
            audio.Play();
            somBoost = false;
        }
    }

    public virtual void Main()
    {
    }
}
