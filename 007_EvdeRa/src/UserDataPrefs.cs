using UnityEngine;

/// <summary>
/// The signed-in user's own saved values.
/// </summary>
public class UserDataPrefs
{
	static UserDataPrefs instance;

	public static UserDataPrefs GetInstance()
	{
		if (instance == null) instance = new UserDataPrefs();
		return instance;
	}

	/// <summary>Forgets the values, so the next GetInstance reads the current player's.</summary>
	public static void ReleaseInstance()
	{
		instance = null;
	}

	/// <summary>Reads the values again (after a sync replaced them).</summary>
	public static void Reload()
	{
		instance = new UserDataPrefs();
	}

	/// <summary>Keeps the block-coin balance the server gave and makes it BlockCoinManager's count.</summary>
	public void SetBlackCoin(int value)
	{
		PlayerPrefs.SetInt(LDUtil.UserID + "BlackCoin", value);
		BlockCoinManager.blockCoinCount = value;
	}
}
