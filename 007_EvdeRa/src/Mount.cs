using UnityEngine;
using Syravia.Terrain.collider;

/// <summary>
/// A creature the player can ride: the saddle sends OnMount, UnMount ends the ride.
/// </summary>
public class Mount : MonoBehaviour
{
	public bool mounted;

	void OnMount()
	{
		mounted = true;
	}

	void UnMount()
	{
		mounted = false;
	}

	public void OnTerrainColliderHit(TerrainColliderHit hit)
	{
	}
}
