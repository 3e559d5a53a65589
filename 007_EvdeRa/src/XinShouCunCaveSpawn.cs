using UnityEngine;

/// <summary>
/// The spawner of the beginners' village cave; mobWizard is the wizard it spawned there.
/// </summary>
public class XinShouCunCaveSpawn : MonoBehaviour
{
	public static XinShouCunCaveSpawn instance;
	public GameObject mobWizard;

	void Awake()
	{
		instance = this;
	}
}
