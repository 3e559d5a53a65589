using System;
using UnityEngine;

/// <summary>
/// The device's services: carrier billing (SMS pay, online pay) of the current order
/// (LDGameState.CurrentOrder, a payType number) and rewarded video ads. A paid diamond pack's
/// diamonds are granted here; other orders are granted by their onPaid.
/// </summary>
public class SDKService : MonoBehaviour
{
	public static SDKService Instance;
	/// <summary>Whether this build offers video ads.</summary>
	public bool isAndroidAd = true;
	/// <summary>Whether the pay in progress is an online pay (else SMS).</summary>
	public bool IsNetPay;

	void Awake()
	{
		Instance = this;
	}

	public void messagePay()
	{
		Pay(false, null);
	}

	/// <summary>Online pay of the order; onPaid runs once it is paid.</summary>
	public void NetPay(int order, Action onPaid = null)
	{
		LDGameState.CurrentOrder = order;
		Pay(true, onPaid);
	}

	void Pay(bool online, Action onPaid)
	{
		IsNetPay = online;
		int order = LDGameState.CurrentOrder;
		CarrierBilling.Pay(order, online, paid =>
		{
			if (!paid)
			{
				Notify.Notification(T.UI("Payment failed"), Color.red, 2f);
				return;
			}
			var type = (GameCommon.payType)order;
			GameCommon.MyCommonData data = GameCommon.getDataByOrder(order);
			if (data != null && type <= GameCommon.payType.Diamond_2550)
				DiamondManager.Award(data.diamondCount, DiamondManager.DiamondSource.DIAMONDSOURCE_PURCHASE);
			if (onPaid != null) onPaid();
			if (data == null) return;
			LDReYun.GameSetPayment(type);
			UmengStatistics.PayByType(type);
		});
	}

	/// <summary>Plays a rewarded video; onReward runs only when one was watched.</summary>
	public void ShowAD(Action onReward, Action onFail, Action onClose)
	{
		if (LDVungleManager.isVungleAdsAvailable())
			LDVungleManager.showAds(onReward);
		else if (onFail != null)
			onFail();
	}
}
