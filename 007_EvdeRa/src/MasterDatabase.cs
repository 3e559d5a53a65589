using UnityEngine;

/// <summary>
/// The scene's shared objects, reached through instance (the one in the scene).
/// </summary>
public class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;
	public TerrainLoader terrain;

	void Awake()
	{
		instance = this;
	}
}
