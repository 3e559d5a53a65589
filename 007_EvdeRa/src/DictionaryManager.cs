using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's word lists (data file Resources/Dictionary/RandomName: a line of surnames, a line of given names),
/// and the items' English names by their local names (from Resources/Localization/ItemNames).
/// </summary>
public class DictionaryManager
{
	public readonly Dictionary<string, string> localEnName = new Dictionary<string, string>();

	public DictionaryManager()
	{
		foreach (string line in Resources.Load<TextAsset>("Localization/ItemNames").text.Split('\n'))
		{
			string[] pair = line.TrimEnd('\r').Split('\t');
			if (pair.Length == 2) localEnName[pair[1]] = pair[0];
		}
	}

	/// <summary>A random nickname: a surname and a given name from the lists.</summary>
	public string getRandomName()
	{
		string[] lines = Resources.Load<TextAsset>("Dictionary/RandomName").text.Split('\n');
		string[] surnames = lines[0].Trim().Split(' '), names = lines[1].Trim().Split(' ');
		return surnames[Random.Range(0, surnames.Length)] + names[Random.Range(0, names.Length)];
	}
}
