using UnityEngine;

/// <summary>
/// The player's diamonds (PlayerPrefs "Diamonds"). Spend answers through its callback: false,
/// and nothing taken, when the balance is short.
/// </summary>
public class DiamondManager : MonoBehaviour
{
	public enum DiamondUses
	{
		DIAMONDUSES_RESURRECT,
		DIAMONDUSES_BUYITEM,
		DIAMONDUSES_RESETSKILL,
		DIAMONDUSES_EXPANDPACK,
		DIAMONDUSES_SPEEDUP,
		DIAMONDUSES_ADDWORLD
	}

	public enum DiamondSource
	{
		DIAMONDSOURCE_CDKEY,
		DIAMONDSOURCE_PURCHASE,
		DIAMONDSOURCE_ADS,
		DIAMONDSOURCE_ACHEIVEMENT,
		DIAMONDSOURCE_SHARE,
		DIAMONDSOURCE_TEST
	}

	/// <summary>False when the balance must be read again (the account changed).</summary>
	public static bool diamondInited;

	public static DiamondManager _instance;

	void Awake()
	{
		_instance = this;
	}

	/// <summary>The balance changed elsewhere (the diamonds of a bought pack): it is read again.</summary>
	public void GetDiamond()
	{
		diamondInited = false;
	}

	public static int value {
		get { return PlayerPrefs.GetInt("Diamonds", 0); }
	}

	public static void Award(int count, DiamondSource source)
	{
		PlayerPrefs.SetInt("Diamonds", value + count);
		PlayerPrefs.Save();
	}

	public static void Spend(int count, DiamondUses use, string detail, System.Action<bool> callback)
	{
		bool paid = value >= count;
		if (paid)
		{
			PlayerPrefs.SetInt("Diamonds", value - count);
			PlayerPrefs.Save();
		}
		if (callback != null)
			callback(paid);
	}
}
