/*
 * Sends game events to Umeng analytics through static methods that keep no state of their own.
 * UpChannelId starts the session with a channel taken from GameCommon.curQDType. The other calls
 * report payments, item purchases, player level, quest start and finish, world mode, sign-in and
 * world-creation problems. Quest and item names are rewritten with underscores and cut to at most
 * 24 characters before they are sent.
 */
using UnityEngine;
using Umeng;

public class UmengStatistics : MonoBehaviour
{
    public static void UpChannelId() {
        // The channel id is the enum name without its first three characters, so curQDType's name
        // must have at least three characters or Substring throws.
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", GameCommon.curQDType.ToString().Substring(3, GameCommon.curQDType.ToString().Length - 3));
    }

    public static void PayByType(GameCommon.payType payType) {
        // Each case reports quantity 1 and two fixed figures. For diamond and block coin bundles
        // the last figure is the count in the type name, such as 20 and 450 for Diamond_450. For
        // the other types it is 100 times the first, such as 20 and 2000 for VIP. Types without a
        // case report nothing.
        switch (payType) {
            case GameCommon.payType.Diamond_100:
                GA.Pay(6, GetPaySource(), payType.ToString(), 1, 100);
                break;
            case GameCommon.payType.Diamond_450:
                GA.Pay(20, GetPaySource(), payType.ToString(), 1, 450);
                break;
            case GameCommon.payType.Diamond_700:
                GA.Pay(30, GetPaySource(), payType.ToString(), 1, 700);
                break;
            case GameCommon.payType.Diamond_1650:
                GA.Pay(68, GetPaySource(), payType.ToString(), 1, 1650);
                break;
            case GameCommon.payType.Diamond_2550:
                GA.Pay(98, GetPaySource(), payType.ToString(), 1, 2550);
                break;
            case GameCommon.payType.VIP:
                GA.Pay(20, GetPaySource(), payType.ToString(), 1, 2000);
                break;
            case GameCommon.payType.ZhanShenBaoZang:
                GA.Pay(12, GetPaySource(), payType.ToString(), 1, 1200);
                break;
            case GameCommon.payType.YuanGuYiWu:
                GA.Pay(8, GetPaySource(), payType.ToString(), 1, 800);
                break;
            case GameCommon.payType.XinShouLiBao:
                GA.Pay(1, GetPaySource(), payType.ToString(), 1, 100);
                break;
            case GameCommon.payType.ShunYiLiBao:
                GA.Pay(3, GetPaySource(), payType.ToString(), 1, 300);
                break;
            case GameCommon.payType.GongJiangLiBao:
                GA.Pay(3, GetPaySource(), payType.ToString(), 1, 300);
                break;
            case GameCommon.payType.LangRenShuaGuaiXiang:
                GA.Pay(8, GetPaySource(), payType.ToString(), 1, 800);
                break;
            case GameCommon.payType.HeiLangRenShuaGuaiXiang:
                GA.Pay(12, GetPaySource(), payType.ToString(), 1, 1200);
                break;
            case GameCommon.payType.PoHuaiZhiWang:
                GA.Pay(0.1, GetPaySource(), payType.ToString(), 1, 10);
                break;
            case GameCommon.payType.BlockCoin_100:
                GA.Pay(6, GetPaySource(), payType.ToString(), 1, 100);
                break;
            case GameCommon.payType.BlockCoin_450:
                GA.Pay(20, GetPaySource(), payType.ToString(), 1, 450);
                break;
            case GameCommon.payType.BlockCoin_700:
                GA.Pay(30, GetPaySource(), payType.ToString(), 1, 700);
                break;
            case GameCommon.payType.BlockCoin_1650:
                GA.Pay(68, GetPaySource(), payType.ToString(), 1, 1650);
                break;
            case GameCommon.payType.BlockCoin_2550:
                GA.Pay(98, GetPaySource(), payType.ToString(), 1, 2550);
                break;
            default:
                break;
        }
    }

    static GA.PaySource GetPaySource() {
        // The payment source depends only on whether SDKService marks the current payment as a net
        // payment.
        return SDKService.Instance.IsNetPay ? GA.PaySource.VideoBckpay : GA.PaySource.APPbckpay;
    }

    public static void BuyOfTotal(string itemName, int itemNum, double totalMoney) {
        if (totalMoney > 0) {
            // Spaces become underscores and the name is cut to 24 characters. The per-item price
            // is the total divided by itemNum, raised to at least 1. For "Iron Sword", 3 and 30.0
            // this sends "Iron_Sword", 3 and 10. A total of zero or less sends nothing.
            GA.Buy(itemName.Replace(' ', '_').Substring(0, Mathf.Min(24, itemName.Length)), itemNum, totalMoney / Mathf.Max(itemNum, 1));
        }
    }

    public static void UpUserLevel(int level) {
        GA.SetUserLevel(level);
    }

    public static void StartQuest(string questID) {
        string str = string.Empty;
        // Tildes and spaces become underscores and every '#' is dropped by splitting and joining
        // the parts, so "Main#Quest 1" becomes "MainQuest_1".
        string[] strs = questID.Replace('~', '_').Replace(' ', '_').Split('#');
        for (int i = 0; i < strs.Length; i++) { str += strs[i]; }

        // Longer ids keep their last 24 characters rather than their first.
        if (str.Length > 24)
            str = str.Substring(str.Length - 24, 24);

        GA.StartLevel(str);
    }

    public static void FinishQuest(string questID) {
        string str = string.Empty;
        // The same rewrite as StartQuest, so a quest's start and finish are reported under the
        // same id.
        string[] strs = questID.Replace('~', '_').Replace(' ', '_').Split('#');
        for (int i = 0; i < strs.Length; i++) { str += strs[i]; }

        if (str.Length > 24)
            str = str.Substring(str.Length - 24, 24);

        GA.FinishLevel(str);
    }

    public static void LoginWorldMode(string worldMode) {
        Umeng.Analytics.Event("WorldMode", worldMode);
    }

    public static void SignInEvent() {
        Umeng.Analytics.Event("UserSignIn");
    }

    public static void CreatWorldEvent(string errorMsg="") {
        System.Collections.Generic.Dictionary<string, string>  dict = new System.Collections.Generic.Dictionary<string, string>();
        // A null or empty phone message is reported as "unkown"; otherwise dashes and spaces
        // become underscores. errorMsg is appended with no separator.
        dict.Add("DeviceInfo", (GameCommon.s_PhoneMsg == null || GameCommon.s_PhoneMsg == string.Empty ? "unkown" : GameCommon.s_PhoneMsg.Replace('-', '_').Replace(' ', '_'))+errorMsg);
        Umeng.Analytics.Event("CreatWorldException", dict);
    }

    static void UserLevel(int level) {
        Umeng.Analytics.Event("UserLevel", level.ToString());
    }
}
