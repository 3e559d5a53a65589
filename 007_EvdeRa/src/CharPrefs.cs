using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The prefs of one character, kept in its .chr file (persistentDataPath[/UserID]/characters/&lt;name&gt;.chr).
/// The current character is the one PlayerPrefs "DefaultCharacter" names.
/// </summary>
public class CharPrefs
{
	static CharPrefs current;
	readonly string path;
	readonly Dictionary<string, string> values = new Dictionary<string, string>();
	/// <summary>The biomes the character has found (read by getFindBiomeList).</summary>
	public List<string> findBiomeList = new List<string>();

	CharPrefs(string path)
	{
		this.path = path;
		if (File.Exists(path))
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
	}

	static string CharactersFolder()
	{
		if (!string.IsNullOrEmpty(LDUtil.UserID))
			return Path.Combine(Application.persistentDataPath, LDUtil.UserID + "/characters");
		return Path.Combine(Application.persistentDataPath, "characters");
	}

	public static string GetCharPath(string name)
	{
		return Path.Combine(CharactersFolder(), name + ".chr");
	}

	public static IEnumerable<string> GetCharacters()
	{
		string folder = CharactersFolder();
		if (!Directory.Exists(folder)) return Enumerable.Empty<string>();
		return Directory.GetFiles(folder, "*.chr").Select(Path.GetFileNameWithoutExtension);
	}

	/// <summary>Creates the character's file, empty, and makes it the current one.</summary>
	public static CharPrefs Create(string name)
	{
		Directory.CreateDirectory(CharactersFolder());
		current = new CharPrefs(GetCharPath(name));
		current.Save();
		return current;
	}

	public static CharPrefs Current()
	{
		string path = GetCharPath(PlayerPrefs.GetString("DefaultCharacter", "Default"));
		if (current == null || current.path != path) current = new CharPrefs(path);
		return current;
	}

	/// <summary>The MD5 of the bytes as 32 lowercase hex digits (how the cloud server names a save's checksum).</summary>
	public static string GetMD5HashFromByte(byte[] data)
	{
		return System.Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(data));
	}

	public bool HasKey(string key) { return values.ContainsKey(key); }
	public void DeleteKey(string key) { values.Remove(key); }
	public int GetInt(string key, int defaultValue = 0)
	{
		int v;
		return values.ContainsKey(key) && int.TryParse(values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
	}
	public float GetFloat(string key, float defaultValue = 0f)
	{
		float v;
		return values.ContainsKey(key) && float.TryParse(values[key], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
	}
	public string GetString(string key, string defaultValue = "")
	{
		return values.ContainsKey(key) ? values[key] : defaultValue;
	}
	public void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); }
	public void SetFloat(string key, float value) { values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
	public void SetString(string key, string value) { values[key] = (value ?? "").Replace("\n", " "); }

	/// <summary>Reads findBiomeList from the "findBiomeList" pref, the names joined by ",".</summary>
	public void getFindBiomeList()
	{
		findBiomeList = GetString("findBiomeList").Split(',', System.StringSplitOptions.RemoveEmptyEntries).ToList();
	}

	public void Save()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value), Encoding.UTF8);
	}
}
