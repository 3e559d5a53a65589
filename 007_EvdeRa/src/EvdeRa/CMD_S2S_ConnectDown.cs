/*
 * Parses the CMDID 18 reply, which holds only serverId, read as one int.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_S2S_ConnectDown : BaseDownCMD
    {
        public Int32 serverId = 0;
        public CMD_S2S_ConnectDown():base()
        {
            CMDID = 18;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            serverId = m_MessageReceiver.ReadInt();
        }
    }
}
