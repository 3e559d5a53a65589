/*
 * Builds the CMDID 22 request; the wire order is userId, uid, version, channel, which differs from
 * the field declaration order, so edits must follow RebuildCMD rather than the fields.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Login_LoginUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 version = 0;
        public Int32 channel = 0;
		public String uid = string.Empty;
        public CMD_Login_LoginUp():base()
        {
            CMDID = 22;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteInt(version);
			m_MessageSender.WriteInt(channel);
        }
    }
}
