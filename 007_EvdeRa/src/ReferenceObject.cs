using UnityEngine;

/// <summary>
/// Stands for another object: its components are the referenced object's.
/// </summary>
public class ReferenceObject : MonoBehaviour
{
	public GameObject reference;

	public new T GetComponent<T>()
	{
		return reference.GetComponent<T>();
	}
}
