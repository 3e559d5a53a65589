using UnityEngine;

/// <summary>
/// Orders of the gift bags: an order for a payType number, paid online through SDKService; the
/// paid bag is given by LoadGiftItem.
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
		SDKService.Instance.NetPay(order);
	}
}
