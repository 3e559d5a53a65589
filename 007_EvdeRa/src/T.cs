using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's localised strings: each key (the English text) maps to its translation in the data
/// file Resources/Localization/&lt;table&gt; (one "key&lt;tab&gt;text" a line); a key with none shows as it is.
/// </summary>
public class T
{
	static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

	static string Translate(string table, string key, object[] args)
	{
		Dictionary<string, string> texts;
		if (!tables.TryGetValue(table, out texts))
		{
			tables[table] = texts = new Dictionary<string, string>();
			TextAsset asset = Resources.Load<TextAsset>("Localization/" + table);
			if (asset != null)
				foreach (string line in asset.text.Split('\n'))
				{
					string[] pair = line.TrimEnd('\r').Split('\t');
					if (pair.Length == 2) texts[pair[0]] = pair[1];
				}
		}
		string text;
		if (!texts.TryGetValue(key, out text)) text = key;
		return args.Length > 0 ? string.Format(text, args) : text;
	}

	/// <summary>A string of the sheet of that title.</summary>
	public static string translate(SheetTitle sheet, string key, params object[] args)
	{
		return Translate(sheet.ToString(), key, args);
	}

	/// <summary>A string of the achievements.</summary>
	public static string Achievements(string key, params object[] args)
	{
		return Translate("Achievements", key, args);
	}

	/// <summary>An item's name or description.</summary>
	public static string Items(string key, params object[] args)
	{
		return Translate("Items", key, args);
	}

	/// <summary>A string of the user interface.</summary>
	public static string UI(string key, params object[] args)
	{
		return Translate("UI", key, args);
	}

	/// <summary>An item's name.</summary>
	public static string ItemNames(string key, params object[] args)
	{
		return Translate("ItemNames", key, args);
	}

	/// <summary>A creature's name.</summary>
	public static string Mobs(string key, params object[] args)
	{
		return Translate("Mobs", key, args);
	}
}
