/// <summary>
/// One place in a storage. baseKey is the storage's first key, so BaseKey names the slot among all
/// the character's storages (saves and the hands refer to it).
/// </summary>
public class ItemSlot
{
	public int index;
	public int baseKey;

	InvGameItem mItem;
	bool mLocked;

	public event System.Action<ItemSlot> OnItemChange;
	public event System.Action<ItemSlot> OnUnlock;

	public int BaseKey { get { return baseKey + index; } }

	public virtual InvGameItem item
	{
		get { return mItem; }
		set
		{
			mItem = value;
			if (OnItemChange != null) OnItemChange(this);
		}
	}

	/// <summary>Going from locked to unlocked raises OnUnlock.</summary>
	public bool Locked
	{
		get { return mLocked; }
		set
		{
			bool unlocked = mLocked && !value;
			mLocked = value;
			if (unlocked && OnUnlock != null) OnUnlock(this);
		}
	}
}
