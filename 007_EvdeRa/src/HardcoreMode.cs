using UnityEngine;

/// <summary>
/// Marks the player of a Hardcore world; PlayerHealth does Hardcore's death (items dropped, a level
/// lost unless a Dragon Heart is held).
/// </summary>
public class HardcoreMode : MonoBehaviour
{
}
