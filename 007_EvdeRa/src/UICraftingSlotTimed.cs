/// <summary>
/// The fuel slot of a furnace or cauldron. A piece of fuel burns its Energy effect in minutes;
/// the piece lit last burns on until its minutes are used.
/// </summary>
public class UICraftingSlotTimed : UIStorageSlot
{
	double burnLeft;

	/// <summary>Minutes the fuel here burns, the lit piece's rest included.</summary>
	public double TotalBurnTime
	{
		get
		{
			InvGameItem fuel = observedItem;
			return burnLeft + ((fuel != null) ? fuel.count * fuel.baseItem.energy : 0);
		}
	}

	/// <summary>Burns these minutes, lighting pieces of fuel as they are needed.</summary>
	public void ConsumeEnergy(double minutes)
	{
		burnLeft -= minutes;
		InvGameItem fuel = observedItem;
		while (burnLeft < 0 && fuel != null && fuel.count > 0)
		{
			fuel.count--;
			burnLeft += fuel.baseItem.energy;
		}
		if (burnLeft < 0) burnLeft = 0;
		UpdateItem();
	}
}
