/*
 * Builds the CMDID 19 message: userId, uid, version, channel and onlineAmount, the client login
 * layout with onlineAmount appended as a fifth value. The CMDID 20 logout message uses the
 * identical layout.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_S2S_UserLoginUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 version = 0;
        public Int32 channel = 0;
        public Int32 onlineAmount = 0;
		public String uid = string.Empty;
        public CMD_S2S_UserLoginUp():base()
        {
            CMDID = 19;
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
