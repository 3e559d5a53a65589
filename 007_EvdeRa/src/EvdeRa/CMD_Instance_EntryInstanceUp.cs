/*
 * Builds the outgoing request with CMDID 8, the id CmdMaker.getUpCmd maps to this class;
 * RebuildCMD writes userId, then uid, then instanceId, in that fixed order.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Instance_EntryInstanceUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 instanceId = 0;
		public String uid = string.Empty;
        public CMD_Instance_EntryInstanceUp():base()
        {
            CMDID = 8;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteInt(instanceId);
        }
    }
}
