/*
 * Parses the CMDID 30 reply, a fixed sequence of ints and UTF strings read straight into public
 * fields with no branches.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Mail_GetMailDetailDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 mailId = 0;
		public String UserNickname = string.Empty;
        public Int32 fromUserId = 0;
		public String fromUserNickname = string.Empty;
        public Int32 msgType = 0;
		public String title = string.Empty;
		public String content = string.Empty;
		public String image = string.Empty;
		public String itemData = string.Empty;
        public CMD_Mail_GetMailDetailDown():base()
        {
            CMDID = 30;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            // Every field is read unconditionally, so the reply must carry all ten values whatever
            // isOk holds; a missing one would shift every later read.
            isOk = m_MessageReceiver.ReadInt();
            mailId = m_MessageReceiver.ReadInt();
            // UserNickname comes between mailId and fromUserId on the wire.
            UserNickname = m_MessageReceiver.ReadUTF();
            fromUserId = m_MessageReceiver.ReadInt();
            fromUserNickname = m_MessageReceiver.ReadUTF();
            msgType = m_MessageReceiver.ReadInt();
            title = m_MessageReceiver.ReadUTF();
            content = m_MessageReceiver.ReadUTF();
            image = m_MessageReceiver.ReadUTF();
            itemData = m_MessageReceiver.ReadUTF();
        }
    }
}
