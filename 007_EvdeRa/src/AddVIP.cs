/*
 * Confirms a VIP purchase with the server and applies the reply. VIPSetPay posts the order id from
 * LDGameState with fixed version fields and hands VIPSetPayBack to LDUtil as the callback. A reply
 * whose result is "1" stores the VIP day, sets the award and VIP flags, shows the success window
 * and reports the payment to two analytics calls; any other reply shows the failure window.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddVIP : MonoBehaviour {

	public void AddVIPAsk ()
	{
		LDUtil.instance.AddVIPAsk ();
	}
	public void VIPSetPay ()
	{	WWWForm form = new WWWForm ();
        form.AddField("orderId", LDGameState.Orderid);
        form.AddField("versionCode", "279");
        form.AddField("protocalVersion", "2");
		LDUtil.instance.NetResquest (URLs.VIPSetPayURL, VIPSetPayBack, 10f, false, form, true);
	}

    public void VIPSetPayBack(Dictionary<string, object> ncb)
    {
        // The result is compared as text, so any value other than exactly "1" takes the failure
        // branch.
        if (ncb["result"].ToString() == "1")
        {
            // The server answers the account's VIP day (1 on the day it confirmed the order).
            LDDailyAwards.currentVIPDay = int.Parse(ncb["vipDay"].ToString());
            LDDailyAwards.Valid = true;
            LDGameState.GetVIPinfo = true;
            Inventory.Instance.ShowPurchaseVipSuccessWindow();
            LDReYun.GameSetPayment(GameCommon.payType.VIP);
			UmengStatistics.PayByType(GameCommon.payType.VIP);
        }
        else
        {
            Inventory.Instance.ShowPurchaseVipDeabeatedWindow();
        }
    }
}
