using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Values kept with the signed-in player's saves (the file userdata.txt in their folder), so they
/// travel with a profile sync. isDirty tells that saves changed since the last sync.
/// </summary>
public class UserDataPrefs
{
	public static bool isDirty;

	private static UserDataPrefs instance;

	private readonly Dictionary<string, string> values = new Dictionary<string, string>();
	private readonly string path;

	private UserDataPrefs()
	{
		string folder = string.IsNullOrEmpty(LDUtil.UserID) ? Application.persistentDataPath : Path.Combine(Application.persistentDataPath, LDUtil.UserID);
		path = Path.Combine(folder, "userdata.txt");
		if (File.Exists(path))
		{
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
					values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}
	}

	public static UserDataPrefs GetInstance()
	{
		if (instance == null)
			instance = new UserDataPrefs();
		return instance;
	}

	/// <summary>Reads the file again (after a sync replaced it).</summary>
	public static void Reload()
	{
		instance = new UserDataPrefs();
	}

	/// <summary>Forgets the values, so the next GetInstance reads the current player's file.</summary>
	public static void ReleaseInstance()
	{
		instance = null;
	}

	public string GetWorldDataName()
	{
		return GetString("WorldDataName", string.Empty);
	}

	public void SetWorldDataName(string name)
	{
		SetString("WorldDataName", name);
	}

	public string GetString(string key, string defaultValue)
	{
		string value;
		return values.TryGetValue(key, out value) ? value : defaultValue;
	}

	public void SetString(string key, string value)
	{
		values[key] = value;
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		var lines = new List<string>();
		foreach (KeyValuePair<string, string> pair in values)
			lines.Add(pair.Key + "\t" + pair.Value);
		File.WriteAllLines(path, lines);
	}

	/// <summary>Keeps the block-coin balance the server gave and makes it BlockCoinManager's count.</summary>
	public void SetBlackCoin(int value)
	{
		PlayerPrefs.SetInt(LDUtil.UserID + "BlackCoin", value);
		BlockCoinManager.blockCoinCount = value;
	}
}
