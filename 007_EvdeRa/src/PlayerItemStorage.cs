using System.Globalization;

/// <summary>
/// A storage of the character: each slot is kept in the character's prefs under "Item" + its
/// BaseKey as "name|data|count", loaded at Awake and written by SaveCharacterData.
/// </summary>
public class PlayerItemStorage : ItemStorage
{
	protected override void Load()
	{
		CharPrefs prefs = CharPrefs.Current();
		foreach (ItemSlot slot in slots)
		{
			string[] saved = prefs.GetString("Item" + slot.BaseKey).Split('|');
			slot.item = (saved.Length == 3) ? InvDatabase.CreateItem(saved[0], byte.Parse(saved[1]), int.Parse(saved[2], CultureInfo.InvariantCulture)) : null;
		}
		base.Load();
	}

	/// <summary>Reached by the player's SaveCharacterData broadcast.</summary>
	public void SaveCharacterData()
	{
		CharPrefs prefs = CharPrefs.Current();
		foreach (ItemSlot slot in slots)
		{
			InvGameItem item = slot.item;
			if (item != null && item.baseItem != null && item.count > 0)
				prefs.SetString("Item" + slot.BaseKey, item.name + "|" + item.data + "|" + item.count);
			else
				prefs.DeleteKey("Item" + slot.BaseKey);
		}
		prefs.Save();
	}
}
