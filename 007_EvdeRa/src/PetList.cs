using UnityEngine;

/// <summary>
/// Finds what a pet goes for: the nearest loot, and for other creatures the nearest pet (pets are
/// tagged "Pet", loot "Loot").
/// </summary>
public class PetList : MonoBehaviour
{
	public GameObject closestLoot(Vector3 position)
	{
		return Closest(GameObject.FindGameObjectsWithTag("Loot"), position);
	}

	public static GameObject closestPet(Vector3 position)
	{
		return Closest(GameObject.FindGameObjectsWithTag("Pet"), position);
	}

	public static bool IsPet(GameObject go)
	{
		return go != null && go.CompareTag("Pet");
	}

	static GameObject Closest(GameObject[] candidates, Vector3 position)
	{
		GameObject result = null;
		float closestDist2 = 0f;
		foreach (GameObject go in candidates)
		{
			float dist2 = (go.transform.position - position).sqrMagnitude;
			if (result == null || dist2 < closestDist2)
			{
				result = go;
				closestDist2 = dist2;
			}
		}
		return result;
	}
}
