/// <summary>
/// The fuel slot of a furnace or cauldron. A piece of fuel burns its Energy effect in minutes and
/// leaves the slot once they are burnt.
/// </summary>
public class UICraftingSlotTimed : UIStorageSlot
{
	double burnt;

	/// <summary>Minutes the fuel here still burns.</summary>
	public double TotalBurnTime
	{
		get
		{
			InvGameItem fuel = observedItem;
			return (fuel != null) ? fuel.count * fuel.baseItem.energy - burnt : 0;
		}
	}

	public void ConsumeEnergy(double minutes)
	{
		InvGameItem fuel = observedItem;
		burnt += minutes;
		while (fuel != null && fuel.count > 0 && burnt >= fuel.baseItem.energy)
		{
			fuel.count--;
			burnt -= fuel.baseItem.energy;
		}
		if (fuel == null || fuel.count <= 0) burnt = 0;
		UpdateItem();
	}
}
