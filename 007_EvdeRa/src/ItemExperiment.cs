/// <summary>
/// An offer of the shop whose price an A/B test may change: the item offered and the item asked
/// for it. The verify dialog sends CheckPurchase back to it on confirm.
/// </summary>
public class ItemExperiment : ABTestingExperiment
{
	public InventoryCollector inventory;
	protected InvGameItem _offerItem;
	protected InvGameItem _askItem;

	public InvGameItem OfferItem { get { return _offerItem; } }
	public InvGameItem AskItem { get { return _askItem; } }

	protected virtual void Start() { }

	/// <summary>Builds the ask at the current price.</summary>
	public virtual void RefreshAsk() { }

	public virtual bool CanPurchase() { return false; }

	public virtual void Purchase() { }

	public virtual void CheckPurchase()
	{
		if (CanPurchase()) Purchase();
	}
}
