/*
 * Builds the CMDID 23 request with the same layout as the login request: userId, uid, version,
 * channel, so both share one order for these four values.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Login_LogoutUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 version = 0;
        public Int32 channel = 0;
		public String uid = string.Empty;
        public CMD_Login_LogoutUp():base()
        {
            CMDID = 23;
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
