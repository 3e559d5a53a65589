/*
 * Polls chat messages for the current user and appends the new ones to a text field. Start
 * schedules getMessage after 2 seconds and then every 0.5 seconds. Each reply goes to
 * getMessageCallback, which uses the static lastMsgId to skip messages it has already shown.
 * sendMessage posts the input field's text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using EvdeRa.Stream;
using UnityEngine.UI;

public class ChatTest : MonoBehaviour {	

	public InputField MessageInput;
	public Text MessageText;

	private List<MsgDetail_crm> msgList = new List<MsgDetail_crm>();
	/// <summary>
	/// Static, so the highest shown message id is shared by every instance and kept when the
	/// component is reloaded.
	/// </summary>
	private static long lastMsgId = 0;

	void Start () {
		InvokeRepeating ("getMessage",2, 0.5f);
	}

	public void getMessage(){
		CMD_Chat_RecevMsgUp up = new CMD_Chat_RecevMsgUp();
		up.userId = Convert.ToInt32(LDUtil.UserID);
		up.lastMsgId = 0;
		up.count = 5;
		BSClient.getInstance().AddToCommandList(up, getMessageCallback, false);
	}

	public void getMessageCallback (BaseDownCMD down ){
		CMD_Chat_RecevMsgDown down2 = down as CMD_Chat_RecevMsgDown;
		int count = down2.count;
		long lastMsg = lastMsgId;
		// Fixed at the id from before the batch. For example, with lastMsgId 10 and a batch of ids
		// 9, 11, 12, only 11 and 12 are appended.
		long shownMsgId = lastMsgId;
		for (int i = 0; i < count; i++) {
			if(shownMsgId < down2.MsgDetail_crm_array[i].msgId){
				if(lastMsg < down2.MsgDetail_crm_array[i].msgId){
					lastMsg = down2.MsgDetail_crm_array[i].msgId;
				}

				// lastMsgId is raised per message; the check above uses the id from before this
				// batch.
				lastMsgId = down2.MsgDetail_crm_array[i].msgId; 
				MessageText.text += "\n";
				long msglongTime = down2.MsgDetail_crm_array[i].time;
				// Message time is milliseconds added to 1970-01-01 after that date is converted to
				// the local zone. A time of 1000 shows one second after that local epoch.
				DateTime dtime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区

				DateTime msgdTime = dtime.AddMilliseconds(msglongTime);
				MessageText.text += msgdTime.ToString()+"  ";
				MessageText.text += down2.MsgDetail_crm_array[i].fromUserNickname + " : ";
				MessageText.text += down2.MsgDetail_crm_array[i].content;
			}
		}
		// Stores the largest id in the batch, so the next poll's filter starts from there.
		lastMsgId = lastMsg;
	}

	void Update () {
	
	}

	public void sendMessage(){
		CMD_Chat_SendMsgUp up = new CMD_Chat_SendMsgUp();
		up.msgType = 0;
		up.userId = 14265988;
		up.content = MessageInput.text;
		BSClient.getInstance().AddToCommandList(up, NetCallBack, false);
	}

	public void NetCallBack (BaseDownCMD down){
		CMD_Chat_SendMsgDown ret = down as CMD_Chat_SendMsgDown;
	}
}
