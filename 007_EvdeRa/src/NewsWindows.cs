/*
 * Shows a news panel once. If MessageWindow.hasShowed is set, it hides itself and opens the
 * message window's main GUI; otherwise it requests news over the network.
 */
using UnityEngine;
using System.Collections.Generic;
using EvdeRa;

public class NewsWindows : MonoBehaviour {
    public UILabel content;
    void Start()
    {
        if (MessageWindow.hasShowed)
        {
            gameObject.SetActive(false);
            GetComponent<MessageWindow>().mainGUI.SetActive(true);
        }
        else
        {
            SGetNews();
        }
    }

    public void SGetNews()
    {
        // Without a network nothing is requested, and content keeps its existing text.
        if (LDUtil.HasNet())
        {
			WWWForm form = new WWWForm();
			form.AddField("version", "279");
			AccountSystem.GetInstance().NetResquest(URLs.getNews, GetNewsCallback, GameCommon.TIMEOUT, false, form );
        }

    }

    public void RGetNews(BaseDownCMD cmd)
    {
        CMD_Server_GetNewsDown bcmd = cmd as CMD_Server_GetNewsDown;
        if (bcmd.isOk == 1 && !StringUtil.isEmpty(bcmd.content))
        {
            content.text = bcmd.content;
        }
    }
	
	public void GetNewsCallback(Dictionary<string,object> table)
	{
		// Only a result of "1" replaces the content text.
		if(table["result"].ToString() == "1")
		{
			content.text = table["content"].ToString();
		}
	}
}
