using UnityEngine;

/// <summary>The scene's shared objects, found through instance.</summary>
public class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;

	public TerrainLoader terrain;

	void Awake()
	{
		instance = this;
	}
}
