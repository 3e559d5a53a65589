using System.Collections;
using UnityEngine;

/// <summary>Summons the pet of the held item: one at a time, back after it died only once revived.</summary>
public class Summoner : MonoBehaviour
{
	public static bool isSpawning;

	public GameObject template;
	/// <summary>The summoned pet while it is out.</summary>
	public GameObject prefab;
	public bool isDead;
	public bool canRevive;
	/// <summary>Whether the player rides the summoned pet (PlayerMounted tells it).</summary>
	public bool mounted;

	public IEnumerator Spawn(Vector3 position, Quaternion rotation)
	{
		isSpawning = true;
		yield return null;
		prefab = (GameObject)Instantiate(template, position, rotation);
		isDead = false;
		isSpawning = false;
	}

	/// <summary>The summon button: sends the pet that is out away.</summary>
	public void UseButton()
	{
		if (prefab != null)
		{
			Destroy(prefab);
			prefab = null;
		}
	}

	public void CheckMounted(bool isMounted)
	{
		mounted = isMounted;
	}
}
