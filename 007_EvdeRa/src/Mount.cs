using UnityEngine;
using Syravia.Terrain.collider;

/// <summary>A creature the player can ride once a saddle mounts it.</summary>
public class Mount : MonoBehaviour
{
	public bool mounted;

	void OnMount()
	{
		mounted = true;
		PlayerMounted.mounted = gameObject;
	}

	void UnMount()
	{
		mounted = false;
		PlayerMounted.mounted = null;
	}

	/// <summary>The rider moves with the mount, so a bump into the terrain asks nothing more of the mount.</summary>
	public void OnTerrainColliderHit(TerrainColliderHit hit)
	{
	}
}
