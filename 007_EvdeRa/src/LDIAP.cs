using UnityEngine;

/// <summary>
/// Orders of in-app products: an order (a new LDGameState.Orderid) for a payType number, paid
/// online through SDKService.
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
		SDKService.Instance.NetPay(order);
	}
}
