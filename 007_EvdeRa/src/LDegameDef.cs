/*
 * Fills the about text with game details and the version, and shows the account ID when one is
 * saved.
 */
using UnityEngine;

public class LDegameDef : MonoBehaviour {

    public UILabel Des;
    public GameObject  moreGame;
    public UILabel AccountId;

    void Start ()
    {
        string ver =  "13.5.1";
        Des.text = T.UI("Name of Game：Block Story\nStyle：RPG\nCompany：Cymevel Game\nGM Tele：0535-3941000\n");
        if (GameCommon.curQDType == EQDTYPE.ET_egame)
        {
            moreGame.gameObject.SetActive(true);
            Des.text +=  T.UI("Version:") + ver + "\n本游戏版权归示例网络科技有限公司所有，\n游戏中的文字、图片等内容均为游戏版权" +
                "\n所有者的个人态度或立场，炫彩互动（中国电信）\n对此不承担任何法律责任。";
            moreGame.GetComponent<UIButtonMessage>().target = SDKService.Instance.gameObject;
            moreGame.GetComponent<UIButtonMessage>().functionName = "MoreGames";
        }
        else
        {
            moreGame.gameObject.SetActive(false);
            Des.transform.localPosition = new Vector3(0, -0.5f, 0);
            Des.text += T.UI("Version:") + ver + "";
        }

    }

    void OnEnable()
    {
       
        // Reads AccountID again on each enable, so a newly saved ID appears when the panel
        // reopens.
        if (PlayerPrefs.GetString("AccountID",string.Empty) != string.Empty )
        {
            AccountId.gameObject.SetActive(true);
            AccountId.text = "尘封号:" + PlayerPrefs.GetString("AccountID", string.Empty);
        }else
        {
            AccountId.gameObject.SetActive(false);
        }
    }
}
