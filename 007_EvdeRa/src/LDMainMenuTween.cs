/*
 * Animates main-menu items between their layout positions and an offset of d on y, and prepares
 * the menu font. Start records each item's position in poses, Show tweens items back there and
 * Hide tweens them away. The static started flag survives later Starts, so when OpenShowAnimation
 * is set, later Starts place items already offset.
 */
using UnityEngine;
using System.Collections;

public class LDMainMenuTween : MonoBehaviour {

	// Use this for initialization

    public float d;
    public GameObject[] items;
    public Vector3[] poses;

    public static LDMainMenuTween instance;

    public GameObject WorldManager;

    public GameObject closeBtn;
    public UnityEngine.UI.Text verText;

    public bool OpenShowAnimation;

    public static bool started = false;
	public bool inited = false;

    public ParticleSystem ps;

    public bool hideFlag;

	void Start () {
	    string neededChars = "0123456789qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM~`!@#$%^&*()-=_+{}[]:;\"\"'|,.<>/?" +
	                         "载入成功同步金矿石关于无法购买昵称开通签到奖励仅限花费元钻不足解锁创建新地图边界掉落第三人每日活动角色世发送弹幕好友列表添加领取获得更多物品扩大背包兑换分享闭合即将放平台上传种已提升最魔值战斗备份飞行速度启快以及登陆空岛的能力简单指数请输宠名确保内至少有个间正在处理一订您效期你定要删除吗各项异性筛选水中驶返回移操纵杆天气果走杂技点钥匙互区子自存隔资料玩家复方向莱涅校准倾斜该车座挂像鼠标滑驾盘旋转敏感经验时下呼吸计器查看距离降梯前生命越健康会觉爽屏截辨率游戏结束重置所进和设作还原今继续燃油择亮闻商店质量主题错误倒轴意利文免受伤害如喜欢泳探索深海寻找史诗级怪或是那么非莫属声音俄语马退出副本朋邀被风尘故事葡萄牙想使用穿过击这里连接示拖胜败乃兵常年来可拾先打吧造模式奇妙筑源等剧情学习制容完整版左手弓杀死远强但必须箭才按键触捷窗口装普跳跃从任挖攻射检测控漂显罗失掘剑袋始火药右据警告改变块极因此而低雷龙态抗锯齿投当务达工电机应垂直帮助面范围語之骑乘暴与相了两倍亡次后丢小饰我菜阿拉戈克页恢袭敌停止湿交具盔甲剩余枪些财富轮字只母格消雾浓现英圆圈其介绍说明并长摞道根然另插槽拆近程武去把砍颜混染就给他们红黄蓝配比刷盾牌糊否婆灵真棒略认震困难粒德九头蛇旦很便宜且体者视材描述评价补言星亚韩植素试管默支持预览片未起箱床社卸适摄景乐晃收国野对它身施条读满为需释心候拥立引西班优惠券拍照码录段频短钮高目湾位够没柄礼哦锤铁锻维修随草挡类型封扮演北京卓科公司客服话号";

        UIFont dfont = Resources.Load<UIFont>("Fonts/Cooper");
        Font afDFont = dfont.dynamicFont;
        // Loads Fonts/Cooper and pre-renders the listed characters in its dynamic font.
        afDFont.RequestCharactersInTexture(neededChars);//create the cache data I want for the font

        instance = this;

        poses = new Vector3[items.Length];

        for (int i = 0; i < items.Length; ++i)
        {
            // Recorded before any offset, so poses keeps the layout position that Show returns to.
            poses[i] = items[i].transform.localPosition;

            if(OpenShowAnimation && started)
            {
                items[i].transform.localPosition = items[i].transform.localPosition + new Vector3(0f, d, 0f);
            }

        }
        started = true;
        verText.text = "版本号: 13.5.1";

	    inited = true;
    }

    void OnEnable()
    {
        // Setting hideFlag before enabling makes the menu hide shortly afterwards, only once,
        // because the flag is then cleared.
        if (hideFlag)
        {
            Invoke("Hide",0.02f);
            hideFlag = false;
        }
    }

    void Destory()
    {
    }

    public void Show()
    {
        // Disconnects the BSClient first, then tweens every item back over 2 seconds and activates
        // it.
        BSClient.getInstance().disconnect();
		for (int i = 0; i < items.Length; ++i)
		{
			iTween.MoveTo(items[i], new System.Collections.Hashtable{{"position", poses[i]}, {"time", 2f}, {"islocal", true}});
			items[i].gameObject.SetActive(true);
		}
    }

    public void ExitBuyDiamondSelect()
    {
        // Clicks both tween components on the object named BuyDiamond, which must exist in the
        // scene.
        GameObject.Find("BuyDiamond").GetComponent<UIButtonTweenMenu>().OnClick();
        GameObject.Find("BuyDiamond").GetComponent<UIButtonTween>().OnClick();
    }
    public void Hide()
    {
		for (int i = 0; i < items.Length; ++i)
		{
			// Moves items d above their poses over 5 seconds without deactivating them.
			iTween.MoveTo(items[i], new System.Collections.Hashtable{{"position", poses[i]+new Vector3(0f, d, 0f)}, {"time", 5f}, {"islocal", true}});
		}
    }

}
