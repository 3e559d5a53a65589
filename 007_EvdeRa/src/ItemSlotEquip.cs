/// <summary>
/// An equipment slot: putting an item in raises OnEquip for it, taking one out (or replacing it)
/// raises OnUnequip for the old one.
/// </summary>
public class ItemSlotEquip : ItemSlot
{
	public event System.Action<InvGameItem> OnEquip;
	public event System.Action<InvGameItem> OnUnequip;

	public override InvGameItem item
	{
		get { return base.item; }
		set
		{
			InvGameItem old = base.item;
			if (old == value) return;
			if (old != null && OnUnequip != null) OnUnequip(old);
			base.item = value;
			if (value != null && OnEquip != null) OnEquip(value);
		}
	}
}
