using UnityEngine;
using Syravia.MathLib;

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

	TerrainLoader terrain;
	Vector3 home;
	int farthest;

	void Start()
	{
		terrain = FindObjectOfType<TerrainLoader>();
		home = transform.position;
		farthest = CharPrefs.Current().GetInt("distanceFormHome", 0);
		CharPrefs.Current().getFindBiomeList();
	}

	/// <summary>The farthest horizontal distance from home (where the player came into the world) and each biome
	/// found under the player are kept with the character and told to the listeners.</summary>
	void Update()
	{
		CharPrefs prefs = CharPrefs.Current();
		Vector3 away = transform.position - home;
		int distance = (int)new Vector2(away.x, away.z).magnitude;
		if (distance > farthest)
		{
			farthest = distance;
			prefs.SetInt("distanceFormHome", distance);
			if (OnFarFromHomeComplete != null) OnFarFromHomeComplete(distance);
		}
		int yadj;
		Syravia.Terrain.Biome biome = terrain.world.GetEnvironment(Vector3i.Floor(transform.position), out yadj).biome;
		if (!prefs.findBiomeList.Contains(biome.ToString()))
		{
			prefs.findBiomeList.Add(biome.ToString());
			prefs.SetString("findBiomeList", string.Join(",", prefs.findBiomeList));
			if (OnFindComplete != null) OnFindComplete(biome);
			if (OnFindCountComplete != null) OnFindCountComplete(prefs.findBiomeList.Count);
		}
	}
}
