using UnityEngine;
using Syravia.Terrain.chunk;

/// <summary>Keeps an object in creative worlds only.</summary>
public static class IfNotCreative
{
	/// <summary>Outside creative mode destroys the object and answers true.</summary>
	public static bool Kill(GameObject go)
	{
		if (TerrainLoader.Mode == WorldMode.Creative) return false;
		Object.Destroy(go);
		return true;
	}
}
