using UnityEngine;

/// <summary>
/// The white HUD of a level. spike looks it up on its own object when the player dies.
/// </summary>
public class HUDwhite : MonoBehaviour {
}
