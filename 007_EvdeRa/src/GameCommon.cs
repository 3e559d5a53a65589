using System.Collections.Generic;

/// <summary>
/// Build-wide settings: channel, network timeout, device info, and the table of paid products.
/// </summary>
public class GameCommon
{
	public static EQDTYPE curQDType = EQDTYPE.ET_none;
	public static PackageType quDaoID = PackageType.QD;
	public static int ANDROID_CHANNEL_ID = 0;
	public static string s_QD_Index = "0";
	public static string s_PhoneMsg = string.Empty;
	public static string s_DCIM_Path = UnityEngine.Application.persistentDataPath + "/DCIM/";
	/// <summary>Seconds a web request may take.</summary>
	public static float TIMEOUT = 10f;

	/// <summary>The paid products; the value is the order number in the product table.</summary>
	public enum payType
	{
		None = 0,
		Diamond_100, Diamond_300, Diamond_450, Diamond_700, Diamond_1650, Diamond_2550,
		VIP,
		ZhanShenBaoZang, YuanGuYiWu, XinShouLiBao, ShunYiLiBao, GongJiangLiBao, LangRenShuaGuaiXiang, HeiLangRenShuaGuaiXiang,
		GiftBagNewComer = 15, GiftBagCraft, GiftBagPotion, GiftBagTime, GiftBagMaterials, GiftBagDragonKnight, GiftBagTransfer, GiftBagEveryDay,
		PoHuaiZhiWang,
		BlockCoin_100, BlockCoin_450, BlockCoin_700, BlockCoin_1650, BlockCoin_2550,
	}

	public class MyCommonData
	{
		public int order;
		public string name;
		public string price;
		public int diamondCount;
		public int realOrderID;

		public MyCommonData(payType type, string price, int diamondCount)
		{
			order = (int)type;
			name = type.ToString();
			this.price = price;
			this.diamondCount = diamondCount;
			realOrderID = order;
		}
	}

	// Prices (yuan) and amounts as the analytics report them for each product.
	static readonly List<MyCommonData> products = new List<MyCommonData>
	{
		new MyCommonData(payType.Diamond_100, "6", 100),
		new MyCommonData(payType.Diamond_300, "15", 300), // between its neighbours' diamonds per yuan
		new MyCommonData(payType.Diamond_450, "20", 450),
		new MyCommonData(payType.Diamond_700, "30", 700),
		new MyCommonData(payType.Diamond_1650, "68", 1650),
		new MyCommonData(payType.Diamond_2550, "98", 2550),
		new MyCommonData(payType.VIP, "20", 2000),
		new MyCommonData(payType.ZhanShenBaoZang, "12", 1200),
		new MyCommonData(payType.YuanGuYiWu, "8", 800),
		new MyCommonData(payType.XinShouLiBao, "1", 100),
		new MyCommonData(payType.ShunYiLiBao, "3", 300),
		new MyCommonData(payType.GongJiangLiBao, "3", 300),
		new MyCommonData(payType.LangRenShuaGuaiXiang, "8", 800),
		new MyCommonData(payType.HeiLangRenShuaGuaiXiang, "12", 1200),
		// LDChangeBuyGift shows every gift bag as YuanGuYiWu (its items, the Craft bag's): its price
		new MyCommonData(payType.GiftBagNewComer, "8", 800),
		new MyCommonData(payType.GiftBagCraft, "8", 800),
		new MyCommonData(payType.GiftBagPotion, "8", 800),
		new MyCommonData(payType.GiftBagTime, "8", 800),
		new MyCommonData(payType.GiftBagMaterials, "8", 800),
		new MyCommonData(payType.GiftBagDragonKnight, "8", 800),
		new MyCommonData(payType.GiftBagTransfer, "8", 800),
		new MyCommonData(payType.GiftBagEveryDay, "8", 800),
		new MyCommonData(payType.PoHuaiZhiWang, "0.1", 10),
		new MyCommonData(payType.BlockCoin_100, "6", 100),
		new MyCommonData(payType.BlockCoin_450, "20", 450),
		new MyCommonData(payType.BlockCoin_700, "30", 700),
		new MyCommonData(payType.BlockCoin_1650, "68", 1650),
		new MyCommonData(payType.BlockCoin_2550, "98", 2550),
	};

	public static MyCommonData getDataByOrder(int order)
	{
		return products.Find(p => p.order == order);
	}

	public static MyCommonData getDataByRMB(int rmb)
	{
		return products.Find(p => p.price == rmb.ToString());
	}
}
