using UnityEngine;

/// <summary>
/// Orders of the gift bags: an order (a new LDGameState.Orderid) for a payType number, paid
/// online through SDKService; the paid bag is given by LoadGiftItem.
/// </summary>
public class LDIAP
{
	static LDIAP instance;

	public static LDIAP Instance
	{
		get
		{
			if (instance == null) instance = new LDIAP();
			return instance;
		}
	}

	public void CreatOrder(int order)
	{
		LDGameState.Orderid = UIInputSeed.GetUniqueKey(15);
		SDKService.Instance.NetPay(order, () => LoadGiftItem.Instance.Click(order));
	}
}
