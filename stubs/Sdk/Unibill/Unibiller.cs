// Stand-in for the Unibill app-store billing SDK: no store here, so no purchase completes; only a test's own call reports one.
using System;
using System.Collections.Generic;

public class PurchasableItem
{
	public string Id;
	public string localizedPriceString;
	public decimal priceInLocalCurrency;
}

public class PurchaseEvent
{
	public PurchasableItem PurchasedItem;
	public string Receipt;
}

public static class Unibiller
{
	/// <summary>The store's items (what its product list would name).</summary>
	public static readonly List<PurchasableItem> items = new List<PurchasableItem>();

	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;

	public static PurchasableItem GetPurchasableItemById(string id)
	{
		return items.Find(i => i.Id == id);
	}

	/// <summary>No store to pay at: the purchase stays unpaid and no event follows.</summary>
	public static void initiatePurchase(string id, string developerPayload)
	{
	}

	internal static void Complete(PurchaseEvent e)
	{
		if (onPurchaseCompleteEvent != null) onPurchaseCompleteEvent(e);
	}
}

namespace Unibill.Impl
{
	/// <summary>For tests only: makes the store report a purchase of the item with this receipt.</summary>
	public static class TestStore
	{
		public static void ReportPurchase(string id, string receipt)
		{
			Unibiller.Complete(new PurchaseEvent { PurchasedItem = Unibiller.GetPurchasableItemById(id), Receipt = receipt });
		}
	}
}
