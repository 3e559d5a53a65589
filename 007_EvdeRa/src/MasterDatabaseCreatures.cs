using System;

/// <summary>The half of MasterDatabase that holds the creature, kill and crafting-slot members.</summary>
public partial class MasterDatabase
{
	public MOBManagement mobManager;
	public CraftingOutputSlotSpeedUp furnaceOutput;
	public CraftingOutputSlotSpeedUp cauldronOutput;

	/// <summary>A creature of this mob id was killed, hit last by this item (null: no item).</summary>
	public event Action<byte, InvBaseItem> OnKilledEvent;

	public void OnKilled(byte mob, InvBaseItem hitBy)
	{
		if (OnKilledEvent != null)
			OnKilledEvent(mob, hitBy);
	}
}
