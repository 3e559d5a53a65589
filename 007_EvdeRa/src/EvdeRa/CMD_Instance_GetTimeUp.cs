/*
 * Builds the CMDID 7 request, which carries only userId followed by uid; the reply is parsed by
 * CMD_Instance_GetTimeDown.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Instance_GetTimeUp : BaseUpCMD
    {
        public Int32 userId = 0;
		public String uid = string.Empty;
        public CMD_Instance_GetTimeUp():base()
        {
            CMDID = 7;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
        }
    }
}
