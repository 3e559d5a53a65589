using UnityEngine;

/// <summary>
/// The shield in the player's hand: each hit is blocked whole with the given chance (0..1).
/// </summary>
public class Shield : MonoBehaviour
{
	public float blockChance = 0.3f;

	public bool Protect()
	{
		return Random.value < blockChance;
	}
}
