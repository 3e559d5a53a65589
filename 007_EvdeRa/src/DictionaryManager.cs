using UnityEngine;

/// <summary>
/// The game's word lists (data file Resources/Dictionary/RandomName: a line of surnames, a line of given names).
/// </summary>
public class DictionaryManager
{
	/// <summary>A random nickname: a surname and a given name from the lists.</summary>
	public string getRandomName()
	{
		string[] lines = Resources.Load<TextAsset>("Dictionary/RandomName").text.Split('\n');
		string[] surnames = lines[0].Trim().Split(' '), names = lines[1].Trim().Split(' ');
		return surnames[Random.Range(0, surnames.Length)] + names[Random.Range(0, names.Length)];
	}
}
