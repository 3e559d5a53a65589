using UnityEngine;

/// <summary>
/// The player's diamond record: each entry ("kind,count,time;") is added to PlayerPrefs "DiamondData".
/// </summary>
public class DiamondDataPrefs
{
	static DiamondDataPrefs instance;

	public static DiamondDataPrefs GetInstance()
	{
		if (instance == null) instance = new DiamondDataPrefs();
		return instance;
	}

	public void Save()
	{
		PlayerPrefs.Save();
	}

	/// <summary>Saves the record, then uploads the saves to the cloud if the player turned the automatic upload on.</summary>
	public void uploadToCloud()
	{
		Save();
		SyncProfileManager.Instance.UploadToCloud(null, null, true);
	}

	/// <summary>Diamonds paid for (bought, or paid out for a purchase).</summary>
	public void payDiamond(int count, string time)
	{
		PlayerPrefs.SetString("DiamondData", PlayerPrefs.GetString("DiamondData", string.Empty) + "pay," + count + "," + time + ";");
	}

	/// <summary>Diamonds given as a reward.</summary>
	public void awardDiamond(int count, string time)
	{
		PlayerPrefs.SetString("DiamondData", PlayerPrefs.GetString("DiamondData", string.Empty) + "award," + count + "," + time + ";");
	}

	/// <summary>Diamonds an achievement paid out.</summary>
	public void mapAwardDiamond(int count, string time)
	{
		PlayerPrefs.SetString("DiamondData", PlayerPrefs.GetString("DiamondData", string.Empty) + "achieve," + count + "," + time + ";");
	}
}
