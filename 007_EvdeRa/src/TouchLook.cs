using UnityEngine;

/// <summary>
/// The touch area that turns the player's view; PlayerStateSave holds the player's ones.
/// </summary>
public class TouchLook : MonoBehaviour
{
}
