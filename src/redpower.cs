/*
 * Spins a pickup about its vertical axis and, when a collider enters its trigger, raises that
 * object's walk speed by power and cues BoostSound.
 */
using System;

[Serializable]
public class redpower : UnityEngine.MonoBehaviour
{
    public int power;

    public virtual void Update()
    {
        // Turns 35 degrees per second; scaling by deltaTime keeps the rate independent of frame
        // rate.
        transform.Rotate(UnityEngine.Vector3.up * 35 * UnityEngine.Time.deltaTime);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        BoostSound.somBoost = true;
        walk player = (walk) col.GetComponent(typeof(walk));
        player.speed = player.speed + power;
    }

    public virtual void Main()
    {
    }
}
