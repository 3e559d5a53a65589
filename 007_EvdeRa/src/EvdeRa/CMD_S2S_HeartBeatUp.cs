/*
 * Builds the CMDID 21 message, sending serverId as its only int field.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_S2S_HeartBeatUp : BaseUpCMD
    {
        public Int32 serverId = 0;
        public CMD_S2S_HeartBeatUp():base()
        {
            CMDID = 21;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(serverId);
        }
    }
}
