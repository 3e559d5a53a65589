/*
 * Holds one mail summary from the CMDID 29 reply and converts it to and from a DataStream. pack
 * and unpack handle all eight fields unconditionally in the same order, so entries written by pack
 * are laid out exactly as unpack reads them; toString renders the fields as an indented tree for
 * display.
 */
using System;
using System.Text;
namespace EvdeRa
{
    using EvdeRa.Stream;
    public class Mail_gml
    {
        public Int32 mailId = 0;
        public Int32 fromUserId = 0;
        public String fromUserNickname = String.Empty;
        public Int32 msgType = 0;
        public Int64 time = 0L;
        public Int64 deadline = 0L;
        public String title = String.Empty;
        public Int32 status = 0;
        public Mail_gml()
        {
        }
        /// <summary>
        /// Each line is prefix, a branch glyph, the name and the value; status, the last, gets └─.
        /// With prefix "&gt;" and mailId 3 the first line reads "&gt;├─mailId = 3".
        /// </summary>
        public String toString(String prefix)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix + "├─mailId = " + mailId + "\n");
            sb.Append(prefix + "├─fromUserId = " + fromUserId + "\n");
            sb.Append(prefix + "├─fromUserNickname = " + fromUserNickname + "\n");
            sb.Append(prefix + "├─msgType = " + msgType + "\n");
            sb.Append(prefix + "├─time = " + time + "\n");
            sb.Append(prefix + "├─deadline = " + deadline + "\n");
            sb.Append(prefix + "├─title = " + title + "\n");
            sb.Append(prefix + "└─status = " + status + "\n");
            return sb.ToString();
        }
        public void pack(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(mailId);
            m_MessageSender.WriteInt(fromUserId);
            m_MessageSender.WriteUTF(fromUserNickname);
            m_MessageSender.WriteInt(msgType);
            // time and deadline are longs, so their write and read calls must stay WriteLong and
            // ReadLong, or every later field would be misread.
            m_MessageSender.WriteLong(time);
            m_MessageSender.WriteLong(deadline);
            m_MessageSender.WriteUTF(title);
            m_MessageSender.WriteInt(status);
        }
        public void unpack(DataStream m_MessageReceiver)
        {
            mailId = m_MessageReceiver.ReadInt();
            fromUserId = m_MessageReceiver.ReadInt();
            fromUserNickname = m_MessageReceiver.ReadUTF();
            msgType = m_MessageReceiver.ReadInt();
            time = m_MessageReceiver.ReadLong();
            deadline = m_MessageReceiver.ReadLong();
            title = m_MessageReceiver.ReadUTF();
            status = m_MessageReceiver.ReadInt();
        }
    }
}
