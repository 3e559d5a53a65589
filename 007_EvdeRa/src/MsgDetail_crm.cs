/*
 * A chat message record with a field-by-field binary layout on DataStream. pack and unpack must
 * keep the same order. When msgType is 2, the recipient id and nickname sit between msgType and
 * time; for any other type they are absent from the stream.
 */
using EvdeRa.Stream;

public class MsgDetail_crm{
	public long msgId;
	public int fromUserId;
	public string fromUserNickname = string.Empty;
	public int msgType;
	public int toUserId;
	public string toUserNickname = string.Empty;
	public long time;
	public string content = string.Empty;
	

	public MsgDetail_crm(){
			
	}

	/// <summary>
	/// Builds an indented, tree-like dump of every field, with prefix placed before each line.
	/// </summary>
	public string toString(string prefix){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(prefix+"├─msgId = " + msgId+"\n");
		sb.Append(prefix+"├─fromUserId = " + fromUserId+"\n");
		sb.Append(prefix+"├─fromUserNickname = " + fromUserNickname+"\n");
		sb.Append(prefix+"├─msgType = " + msgType+"\n");
		sb.Append(prefix+"├─toUserId = " + toUserId+"\n");
		sb.Append(prefix+"└─toUserNickname = " + toUserNickname+"\n");
		sb.Append(prefix+"├─time = " + time+"\n");
		sb.Append(prefix+"└─content = " + content+"\n");
		return sb.ToString();
	}
	
	public void pack(DataStream m_MessageSender){
		m_MessageSender.WriteLong(msgId);
		m_MessageSender.WriteInt(fromUserId);
		m_MessageSender.WriteUTF(fromUserNickname);
		m_MessageSender.WriteInt(msgType);
		

		// Only type 2 carries recipient fields. Reading a packet with the other rule shifts every
		// later field.
		if(msgType==2){

			m_MessageSender.WriteInt(toUserId);
			m_MessageSender.WriteUTF(toUserNickname);
		}
		m_MessageSender.WriteLong(time);
		m_MessageSender.WriteUTF(content);
		
		
	}
	/// <summary>
	/// Reads in exactly pack's order. A string's length prefix being read as a number would corrupt
	/// the rest.
	/// </summary>
	public void unpack(DataStream m_MessageReceiver){
		msgId = m_MessageReceiver.ReadLong();
		fromUserId = m_MessageReceiver.ReadInt();
		fromUserNickname = m_MessageReceiver.ReadUTF();
		msgType = m_MessageReceiver.ReadInt();
		
		if(msgType==2){

			toUserId = m_MessageReceiver.ReadInt();
			toUserNickname = m_MessageReceiver.ReadUTF();
		}
		
		time = m_MessageReceiver.ReadLong();
		content = m_MessageReceiver.ReadUTF();
		
		
	}
}
