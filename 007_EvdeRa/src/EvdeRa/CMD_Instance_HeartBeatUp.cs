/*
 * Builds the CMDID 9 request; RebuildCMD writes userId, uid, instanceId and remainTime, so the
 * outgoing message carries the caller's remainTime value alongside instanceId.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Instance_HeartBeatUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 instanceId = 0;
        public Int32 remainTime = 0;
		public String uid = string.Empty;
        public CMD_Instance_HeartBeatUp():base()
        {
            CMDID = 9;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteInt(instanceId);
            m_MessageSender.WriteInt(remainTime);
        }
    }
}
