/// <summary>A slot of the player panel (the worn equipment).</summary>
public class UIPlayerPanelSlot : UIStorageSlot
{
}
