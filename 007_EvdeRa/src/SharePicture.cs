/*
 * Shares the current screenshot to one of four platforms and, when a share succeeds, grants a
 * diamond reward capped per server date. Each public ShareTo method checks connectivity, then
 * ShareURL records the platform and sends the picture built from the DCIM path and the screenshot
 * name. The outcome arrives in CallBackFunc, which starts the reward coroutine. That coroutine
 * reads the server time, compares its date with the one saved in PlayerPrefs, and may call
 * GetShareRewards, which awards diamonds, increments a per-character share count and raises
 * OnShareComplete.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MiniJSON;

/// <summary>
/// 图片的文件名和路径由截图模块处理
/// 这里需要判断分享是否成功
/// </summary>
public class SharePicture : MonoBehaviour
{
    /// <summary>
    /// Raised after each granted reward with the character's updated share total. It is
    /// null-checked, so having no subscribers is fine.
    /// </summary>
    public static event Action<int> OnShareComplete;

    private string pathname;
    private string picPath = string.Empty;
    private Platform curSharePlatform = Platform.QQ;

    private void CallBackFunc(Platform platform, int stCode, string errorMsg)
    {
        // Only status 200 counts as success. Any other code shows a failure notice worded by the
        // platform that ShareURL stored.
        if (stCode == 200)
        {
            Notify.Notification(T.UI("Share Success"), Color.green, 2f);
            StartCoroutine(ReceiveShareDiamond());
        }
        else
        {
            if (curSharePlatform == Platform.WEIXIN || curSharePlatform == Platform.WEIXIN_CIRCLE)
            {
                Notify.Notification(T.UI("分享失败或未安装微信"), Color.red, 2f);
            }
            else
            {
                Notify.Notification(T.UI("分享失败或未安装QQ"), Color.red, 2f);
            }
        }
    }

    void Start()
    {
        pathname = GameCommon.s_DCIM_Path;
    }

    public void ShareToQQ()
    {
        // With no network, a notice is shown and the method returns before any share is attempted.
        // The same guard opens all four share methods.
        if (!CheckHasNet())
        {
            return;
        }
        ShareURL(Platform.QQ);
    }

    public void ShareToQZONE()
    {
        if (!CheckHasNet())
        {
            return;
        }
        ShareURL(Platform.QZONE);
    }

    public void ShareToWEIXIN()
    {
        if (!CheckHasNet())
        {
            return;
        }
        ShareURL(Platform.WEIXIN);
    }

    public void ShareToWEIXIN_CIRCLE()
    {
        if (!CheckHasNet())
        {
            return;
        }
        ShareURL(Platform.WEIXIN_CIRCLE);
    }

    /// <summary>
    /// 检测联网
    /// </summary>
    /// <returns></returns>
    private bool CheckHasNet()
    {
        if (!LDUtil.HasNet())
        {
            Notify.Notification(T.UI("Please connect to the network"), Color.red, 2f);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 获取图片路径
    /// </summary>
    /// <returns></returns>
    private string GetPicPath()
    {
        return pathname + HiResScreenShots.name;
    }

    private bool isCanShareURL()
    {
        return this.gameObject.GetComponent<PictureWindow>().isCanShareURL();
    }

    private void ShareURL(Platform curPlatform)
    {
        // Stored before the share call because CallBackFunc reads it to choose its failure
        // message.
        curSharePlatform = curPlatform;
        //判断微信QQ分享无URL
        if (curPlatform != Platform.QZONE)
        {
            // Every platform except QZONE gets only the picture, with empty text, title and link.
            UmengShare.DirectShare(curPlatform, string.Empty, GetPicPath(), string.Empty, string.Empty, CallBackFunc);
        }
        else
        {
            // QZONE also receives a share description, a fixed title and the current channel's
            // download link.
            UmengShare.DirectShare(curPlatform, GetShareDesc(), GetPicPath(), T.UI("The most be well received Sandbox game: BlockStory."), GetURLByQD(), CallBackFunc);
        }
    }

    /// <summary>
    /// 获取当前分享图片对应的话术
    /// </summary>
    /// <returns></returns>
    private string GetShareDesc()
    {
        PictureWindow win = this.gameObject.GetComponent<PictureWindow>();
        // The phrase is picked with the index held by PictureWindow, so it matches the description
        // chosen there.
        return T.UI(win.shareDescArray[win.randomShareInt]);
    }

    /// <summary>
    /// 获取分享奖励
    /// </summary>
    /// <returns></returns>
    private IEnumerator ReceiveShareDiamond()
    {
        // The reward date comes from the server, not the device clock. A request error or an empty
        // body ends the coroutine with a notice and no reward.
        WWW www = new WWW(URLs.getTimeURL);
        yield return www;
        if (www.error != null)
        {
            Notify.Notification(T.UI("Failed to get server time."), Color.red, 2f);
            yield break;
        }

        if (string.IsNullOrEmpty(www.text))
        {
            Notify.Notification(T.UI("Failed to get server time."), Color.red, 2f);
            yield break;
        }

        yield return new WaitForSeconds(Time.deltaTime * 5);
        Dictionary<string, object> serverTimeDic = Json.Deserialize(www.text) as Dictionary<string, object>;
        DateTime serverTime;

        // The response must be a JSON object with a time field. If that field does not parse as a
        // date, no reward is given.
        if (!DateTime.TryParse(serverTimeDic["time"].ToString(), out serverTime))
        {
            Notify.Notification(T.UI("Failed to get server time."), Color.red, 2f);
            yield break;
        }

        //首先判断日期是否当天，不当天的话，直接赠送，不做次数处理
        if (PlayerPrefs.GetString("LastReceiveShareDiamondsTime", string.Empty) != string.Format("{0:d}", serverTime))
        {
            // The date is saved as short-date text in the current culture and compared as a
            // string, so any different text counts as a new day.
            PlayerPrefs.SetString("LastReceiveShareDiamondsTime", string.Format("{0:d}", serverTime));
            GetShareRewards();
            //赠送完毕后，将领取次数设置为1次
            PlayerPrefs.SetInt("ReceiveShareDiamondsTimes", 1);
        }
        else
        {
            // For example, the first rewarded share of a day sets the count to 1. The second
            // passes 1 < 2, is rewarded and sets 2. A third finds 2 and is refused, so there are
            // at most two rewards per server date.
            if (PlayerPrefs.GetInt("ReceiveShareDiamondsTimes", 0) < 2)
            {
                //赠送，并且领取次数+1
                GetShareRewards();
                PlayerPrefs.SetInt("ReceiveShareDiamondsTimes", PlayerPrefs.GetInt("ReceiveShareDiamondsTimes", 0) + 1);
            }
            else
            {
                Notify.Notification(T.UI("Received all the share rewards."), Color.red, 2f);
                yield break;
            }
        }
    }

    /// <summary>
    /// 发放分享奖励
    /// </summary>
    private void GetShareRewards()
    {
        DiamondManager.Award(10, DiamondManager.DiamondSource.DIAMONDSOURCE_SHARE);
        DiamondDataPrefs.GetInstance().awardDiamond(10, System.DateTime.Now.ToString());
        Notify.Notification(T.UI("Has received share rewards."), Color.green, 2f);
        //次数增加
        int shareTimes = CharPrefs.Current().GetInt("ShareCount", 0);
        // The share count is kept per character and saved at once, and the new total is passed to
        // OnShareComplete listeners.
        shareTimes++;
        CharPrefs.Current().SetInt("ShareCount", shareTimes);
        CharPrefs.Current().Save();
        if (OnShareComplete != null) OnShareComplete(shareTimes);
    }

    private void SetWechatAppIDByQD()
    {
    }

    /// <summary>
    /// Returns a fixed download page for the current distribution channel. Only QZONE shares use
    /// it.
    /// </summary>
    public string GetURLByQD() 
    {
        //根据渠道跳转相应的下载地址，写全部写死，下载渠道更改，相应下载地址也要更改
        switch (GameCommon.curQDType)
        {
            case EQDTYPE.ET_4399: return "http://a.4399.cn/game-id-25022.html";
            case EQDTYPE.ET_leshi: return "http://mobile.leplay.cn/app/138017";
            case EQDTYPE.ET_yyb: return "http://sj.qq.com/myapp/detail.htm?apkName=com.quavarex.blocks.tencent";
            case EQDTYPE.ET_xiaomi: return "http://game.xiaomi.com/app-appdetail--app_id__65522.html";
            case EQDTYPE.ET_oppo: return "http://wap.game.oppomobile.com/game/index/gameId/120220750/sourceCode/2001/clickIndex/1";
            case EQDTYPE.ET_mz: return "http://app.meizu.com/games/public/detail?package_name=com.quavarex.blocks.mz";
            case EQDTYPE.ET_ningmengzhushou: return "http://apps.mycheering.com/WebPage/app_details.html?sid=610675";
            case EQDTYPE.ET_sougou: return "http://shouyou.sogou.com/game/46209.html";
            case EQDTYPE.ET_baiduduoku: return "http://shouji.baidu.com/game/11714234.html";
            case EQDTYPE.ET_uc: return "http://www.9game.cn/bcfdgs/";
            case EQDTYPE.ET_yiyonghui: return "http://www.appchina.com/app/com.quavarex.blocks";
            case EQDTYPE.ET_huawei: return "http://game.vmall.com/app/C10500545";
            case EQDTYPE.ET_qihoo: return "http://ku.u.360.cn/detail.php?sid=116938";
            case EQDTYPE.ET_anzhi: return "http://www.anzhi.com/pkg/c77d_com.quavarex.blocks.anzhi.html";
            case EQDTYPE.ET_vivo: return "http://appstore.vivo.com.cn/appinfo/downloadApkFile?id=1835996";
            case EQDTYPE.ET_migu: return "http://g.10086.cn/game/760000140386?q=%E8%A2%AB%E5%B0%98%E5%B0%81&p=1";
            case EQDTYPE.ET_egame: return "http://www.play.cn/game/gamedetail/5134173.htm";
            case EQDTYPE.ET_dangle: return "http://ng.d.cn/beichenfengdegushi/";
            case EQDTYPE.ET_duowan: return "http://mcbox.duowan.com/";
            // Unlisted channels get an empty link, so their QZONE share carries no URL.
            default: return string.Empty;
        }
    }
}
