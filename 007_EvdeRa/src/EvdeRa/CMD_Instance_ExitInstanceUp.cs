/*
 * Builds the request for CMDID 10, the same id as CMD_Instance_ExitInstanceDown; RebuildCMD writes
 * userId, uid, instanceId, the same layout the entry request uses.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Instance_ExitInstanceUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 instanceId = 0;
		public String uid = string.Empty;
        public CMD_Instance_ExitInstanceUp():base()
        {
            CMDID = 10;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteInt(instanceId);
        }
    }
}
