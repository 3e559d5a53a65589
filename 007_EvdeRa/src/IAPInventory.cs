using UnityEngine;

/// <summary>
/// The store ids (skus) of the one-time products of this store build, one for each ManagedType.
/// </summary>
public class IAPInventory : MonoBehaviour
{
	public enum ManagedType { Creative }

	public static IAPInventory instance;
	public string[] skus;

	void Awake()
	{
		instance = this;
	}

	public string this[ManagedType type]
	{
		get { return skus[(int)type]; }
	}
}
