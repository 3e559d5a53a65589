/*
 * Keeps process-wide game flags and values in static fields behind static properties, so any code
 * reads or writes them without an instance, and they return to their initial values in each new
 * process. Most properties only get and set a backing field. VIP and QuDaoID have no setter and
 * read LDDailyAwards.Valid and GameCommon.quDaoID on every access.
 */
using UnityEngine;

/// <summary>
/// Game state.:record all Global Variables
/// </summary>
public class LDGameState {
	/// <summary>
	/// Serverside time and flag
	/// </summary>
	private static bool getTime = false;//获取剩余时间的标记
	/// <summary>
	/// LDTimeManager sets this to true once a server time reply parses, and LDInit.Start sets it
	/// back to false.
	/// </summary>
	public static bool hasGetServerTime
	{
		get{return getTime;}
		set{getTime = value;}
	}

	private static bool getVIPinfo = false;//获取VIP信息标记
	public static bool GetVIPinfo
	{
		get{return getVIPinfo;}
		set{getVIPinfo = value;}
	}
	
	/// <summary>
	/// 获取VIP状态(是否可以领取奖励)
	/// </summary>
	public static bool VIP
	{
		get{return LDDailyAwards.Valid;}
	}

	/// <summary>
	/// The current index of the order.
	/// </summary>
	private static int currentOrder = -1;
	/// <summary>
	/// -1 means no current order; LDInit.Start writes -1 again at startup.
	/// </summary>
	public static int CurrentOrder
	{
		get{return currentOrder;}
		set{currentOrder = value;}
	}

	private static string tradeId = string.Empty;
	public static string CurrentTradeId
	{
		get{return tradeId;}
		set{tradeId = value;}
	}

	private static bool addActionLoginFlag = false;
	public static bool AddActionLoginFlag
	{
		get{return addActionLoginFlag;}
		set{addActionLoginFlag = value;}
	}

	// 主线任务（支架流程）标记位
	private static bool act1 = false;
	public static bool Act1 
	{
		get{return act1;}
		set{act1 = value;}
	}
	
	private static bool act2 = false;
	public static bool Act2 
	{
		get{return act2;}
		set{act2 = value;}
	}

	private static bool act3 = false;
	public static bool Act3 
	{
		get{return act3;}
		set{act3 = value;}
	}

	// 第三人游戏时间累计，单位：s
	private static float thirdTimeSum = 0;
	public static float ThirdTimeSum
	{
		get{return thirdTimeSum;}
		set{thirdTimeSum = value;}
	}

	// 点击下单生成的当前订单号
	private static string orderid = string.Empty;
	public static string Orderid
	{
		get{return orderid;}
		set{orderid = value;}
	}

	// 当前题目
	private static string quest1 = string.Empty;
	public static string Quest1
	{
		get{return quest1;}
		set{quest1 = value;}
	}

	// 当前题目
	private static string quest2 = string.Empty;
	public static string Quest2
	{
		get{return quest2;}
		set{quest2 = value;}
	}

	public static PackageType QuDaoID
	{
		get{return GameCommon.quDaoID;}
	}
}
