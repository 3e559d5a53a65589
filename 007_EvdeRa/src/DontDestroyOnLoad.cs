using UnityEngine;

/// <summary>
/// Keeps its object (and its root) alive across level loads.
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
