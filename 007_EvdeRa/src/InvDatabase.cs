using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The item list of the game, read at Awake from the data file Resources/Items (one item a line,
/// see its head). An item's attachment is the child of that name under the "Tools"-tagged object,
/// so that object is made first; its loot is the prefab at that Resources path, given the item.
/// </summary>
public class InvDatabase : MonoBehaviour
{
	/// <summary>An item by name, as gifts, stores and rewards give it.</summary>
	[System.Serializable]
	public class GameItem
	{
		public string name;
		public byte data;
		public int count = 1;

		public GameItem Clone()
		{
			return (GameItem)MemberwiseClone();
		}
	}

	static InvDatabase mInstance;

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake()
	{
		mInstance = this;
		GameObject tools = GameObject.FindWithTag("Tools");
		foreach (string line in Resources.Load<TextAsset>("Items").text.Split('\n'))
		{
			string[] f = line.TrimEnd('\r').Split('|');
			if (line.StartsWith("#") || f.Length < 10) continue;
			InvBaseItem item = new InvBaseItem();
			item.id16 = int.Parse(f[0]);
			item.name = f[1];
			item.category = Parse<InvBaseItem.CreativeCategory>(f[2]);
			item.slot = Parse<InvBaseItem.Slot>(f[3]);
			item.durability = int.Parse(f[4]);
			if (f[5] != "") item.options = Parse<InvBaseItem.Option>(f[5]);
			item.suitName = string.Empty;
			item.stats = new List<InvStat>();
			item.effects = new List<InvEffect>();
			foreach (string stat in f[6].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				string[] p = stat.Split(':');
				item.stats.Add(new InvStat { id = Parse<InvStat.Identifier>(p[0]), modifier = Parse<InvStat.Modifier>(p[1]), amount = float.Parse(p[2], CultureInfo.InvariantCulture) });
			}
			foreach (string effect in f[7].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				string[] p = effect.Split(':');
				item.effects.Add(new InvEffect { id = Parse<InvEffect.Identifier>(p[0]), modifier = Parse<InvEffect.Modifier>(p[1]), amount = float.Parse(p[2], CultureInfo.InvariantCulture), duration = float.Parse(p[3], CultureInfo.InvariantCulture) });
			}
			if (f[8] != "" && tools != null && tools.transform.Find(f[8]) != null) item.attachment = tools.transform.Find(f[8]).gameObject;
			if (f[9] != "")
			{
				Loot loot = Resources.Load<Loot>(f[9]);
				loot.item = item.name;
				item.loot = loot.gameObject;
			}
			items.Add(item);
		}
	}

	static T Parse<T>(string text) { return (T)System.Enum.Parse(typeof(T), text); }

	public static InvBaseItem FindByID(int id)
	{
		return (mInstance != null) ? mInstance.items.Find(item => item.id16 == id) : null;
	}

	public static InvBaseItem FindByName(string name)
	{
		return (mInstance != null) ? mInstance.items.Find(item => item.name == name) : null;
	}

	public static InvGameItem CreateItem(GameItem item)
	{
		return CreateItem(item.name, item.data, item.count);
	}

	public static InvGameItem CreateItem(InvGameItem item)
	{
		return CreateItem(item.baseItem, item.data, item.count);
	}

	public static InvGameItem CreateItem(string name, byte data = 0, int count = 1)
	{
		return CreateItem(FindByName(name), data, count);
	}

	/// <summary>Null when there is no such item.</summary>
	public static InvGameItem CreateItem(InvBaseItem baseItem, byte data, int count)
	{
		if (baseItem == null) return null;
		InvGameItem item = new InvGameItem(baseItem.id16, baseItem);
		item.data = data;
		item.count = count;
		return item;
	}
}
