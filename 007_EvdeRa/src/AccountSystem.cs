using UnityEngine;

/// <summary>
/// The account service of the signed-in account.
/// </summary>
public class AccountSystem : MonoBehaviour
{
	static AccountSystem instance;
	/// <summary>The lock the account server set on this login (20000 and above: locked).</summary>
	public int loginLock;

	public static AccountSystem GetInstance()
	{
		if (instance == null) instance = new GameObject("AccountSystem").AddComponent<AccountSystem>();
		return instance;
	}
}
