using UnityEngine;

/// <summary>
/// The player's touch controls; tells its listeners how far from home the player has gone, which
/// biome it found and how many biomes it has found.
/// </summary>
public class TouchControl : MonoBehaviour
{
	public static event System.Action<int> OnFarFromHomeComplete;
	public static event System.Action<Syravia.Terrain.Biome> OnFindComplete;
	public static event System.Action<int> OnFindCountComplete;

	/// <summary>The tilt steering: calibrate is the device's rest tilt, kept by the character's save.</summary>
	[System.Serializable]
	public class Tilt
	{
		public Vector3 calibrate;
	}

	public Tilt tilt = new Tilt();
}
