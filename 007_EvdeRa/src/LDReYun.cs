using UnityEngine;

//注册 登录 支付 任务 自定义事件
public class LDReYun : ReYun
{
    /// <summary>
    /// Every wrapper below sends nothing unless this is true.
    /// </summary>
    public static bool ISDebug = false;

    //用户登陆事件 对应SDK里SDKIMPL的trackLogin方法

    /// <summary>
    /// GameLogin
    /// </summary>
    /// <param name="gender">性别 1表示男；2表示女；3表示不详</param>
    /// <param name="age">年龄，从0开始（个人游戏传，0(18岁以下)，1(18岁岁以上)）</param>
    /// <param name="serveId">区服ID，如果游戏没有区服请填NULL 不能不填</param>
    /// 
    public static void GameLogin(string gender = null, string age = null, string serveId = null)
    {
        if (ISDebug)
        {
            // The current level from character prefs goes along with the login, payment, economy
            // and quest events.
            int curlv = CharPrefs.Current().GetInt("Current Level");
            ReYun.Game_Login(LDUtil.UserID, ReYun.Gender.reyun_o, age, serveId, curlv);
        }
    }


    //游戏注册，需要传入服区ID和账号类型 对应SDK里SDKIMPL的Register
    /// <summary>
    /// GameRegister
    /// </summary>
    /// <param name="serverId">区服ID，如果游戏没有区服请填NULL 不能不填</param>
    /// <param name="accountType">账号系统类型,联合登陆可填写第三方平台类型 例如qq facebook weixin，其它可填null</param>
    /// <param name="gender">性别 1表示男；2表示女；3表示不详</param>
    /// <param name="age">年龄，从0开始（个人游戏传，0(18岁以下)，1(18岁岁以上)）</param>

    public static void GameRegister(string serverId = null, string gender = null, string age = null, string accountType = null)
    {
        if (ISDebug)
        {
            // The SDK takes arguments in a different order from this method: user, gender, age,
            // server, account type.
            ReYun.Game_Register(LDUtil.UserID, gender, age, serverId, accountType);
        }
    }


    //虚拟币支付购买相关事件 对应SDK里SDKIMPL的trackPayment
    /// <summary>
    /// GameSetPayment
    /// </summary>
    /// <param name="transactionId">交易ID，十五位随机字符，由游戏送交</param>
    /// <param name="paymentType">支付类型</param>
    /// <param name="currencyType">货币类型</param>
    /// <param name="currencyAmount">交易数额，真实货币（如：RMB，交易数额请转换为元来进行上报）</param>
    /// <param name="virtualCoinAmount">虚拟币数量</param>
    /// <param name="iapName">购买点名称</param>
    /// <param name="iapAmount">该购买点购买数量</param>
    /// 
    public static void GameSetPayment(string transactionId,float currencyAmount,float virtualCoinAmount, string iapName,long iapAmount = 1,string paymentType = "unKnown",string currencyType = "CNY")
    {
        if (ISDebug)
        {
            int curlv = CharPrefs.Current().GetInt("Current Level");
            ReYun.Game_SetPayment(transactionId, paymentType, currencyType, currencyAmount, virtualCoinAmount, iapName, iapAmount, curlv);
        }
    }
    /// <summary>
    /// 使用付费砖石直接发送
    /// </summary>
    /// <param name="_payType"></param>
    public static void GameSetPayment(GameCommon.payType _payType)
    {
        // Price, diamond count and name come from the pay-type table. The price string must parse
        // as a float, or float.Parse throws before anything is sent.
        GameCommon.MyCommonData tempdata = GameCommon.getDataByOrder((int)_payType);
        // The transaction id is a 15-character key and the item amount is fixed at 1.
        GameSetPayment(UIInputSeed.GetUniqueKey(15), float.Parse(tempdata.price), tempdata.diamondCount, tempdata.name, 1);
    }


    //服务器购买相关事件接口 对应SDK里SDKIMPL的trackEconomy
    /// <summary>
    /// GameSetEconomy
    /// </summary>
    /// <param name="itemName">购买物品类型+购买物品编号（如Gold1），若遇个人游戏，则为购买物编号（如Gold）</param>
    /// <param name="itemAmount">该次购买数量</param>
    /// <param name="itemTotalPrice">购买物品消费总额</param>
    /// 
    public static void GameSetEconomy(string itemName, long itemAmount, float itemTotalPrice)
    {
        if (ISDebug)
        {
            int curlv = CharPrefs.Current().GetInt("Current Level");
            // ItemTotalPrice is the total for the whole purchase, not the unit price.
            ReYun.Game_SetEconomy(itemName, itemAmount, itemTotalPrice, curlv);
        }
    }

    //游戏任务初始、接受、完成相关事件 对应SDK里SDKIMPL的trackQuest方法
    /// <summary>
    /// GameQuest
    /// </summary>
    /// <param name="id">标识任务进行情况</param>
    /// <param name="status">任务状态,start,accept,finish不同阶段打点传入相应的参数</param>
    /// <param name="questType">任务类型 （备注：传递参数只能从列表中选择）
    /// reyun_daily	日常任务 
    /// reyun_recycle	可重复任务 
    /// reyun_achievement	成就任务 
    /// reyun_guide	引导任务 
    /// reyun_else	其它任务 
    /// </param>
    public static void GameQuest(string id, string status, string questType)
    {
        if (ISDebug)
        {
            int curlv = CharPrefs.Current().GetInt("Current Level");
            // The status must match the stage being recorded (start, accept or finish). The quest
            // type must be one of the reyun_ values listed above.
            ReYun.Game_Quest(id, status, questType, curlv);
        }
    }

    //自定义事件（打点）对应SDk里SDKIMPL的trackSelfDefineEvent
    /// <summary>
    /// SendExceptionMsg
    /// </summary>
    /// <param name="key">异常捕获关键词</param>
    /// <param name="value">异常捕获关键词对应值</param>

    public static void SendExceptionMsg(string key, string value)
    {
        if (ISDebug)
        {
            // Every exception shares the event name "UnityError". Only the key and value tell them
            // apart.
            ReYun.Game_SetEvent("UnityError", key, value);  //打点unity语法错误
        }
    }
}
