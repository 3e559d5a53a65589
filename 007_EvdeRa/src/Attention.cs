using UnityEngine;

/// <summary>
/// The mark that draws the player to the achievements button; enabled while a completed
/// achievement's reward waits to be claimed.
/// </summary>
public class Attention : MonoBehaviour
{
}
