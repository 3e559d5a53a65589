/*
 * Builds the CMDID 20 message with the same five values and order as CMD_S2S_UserLoginUp: userId,
 * uid, version, channel, onlineAmount; only the CMDID set in the constructor tells the two apart.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_S2S_UserLogoutUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 version = 0;
        public Int32 channel = 0;
        public Int32 onlineAmount = 0;
		public String uid = string.Empty;
        public CMD_S2S_UserLogoutUp():base()
        {
            CMDID = 20;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteInt(version);
			m_MessageSender.WriteInt(channel);
            m_MessageSender.WriteInt(onlineAmount);
        }
    }
}
