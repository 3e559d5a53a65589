/// <summary>A slot of the quick bar on the HUD; a pet's health shows on its durability bar and label.</summary>
public class UIQuickStorageSlot : UIStorageSlot
{
	public UILabel durabilityLabel;

	public string itemNameStr { get { return (observedItem != null) ? observedItem.name : null; } }
}
