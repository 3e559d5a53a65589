/*
 * Parses the CMDID 19 reply into isOk, userId and serverId, three ints read in that order; the
 * layout matches the CMDID 20 logout reply.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_S2S_UserLoginDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 userId = 0;
        public Int32 serverId = 0;
        public CMD_S2S_UserLoginDown():base()
        {
            CMDID = 19;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            userId = m_MessageReceiver.ReadInt();
            serverId = m_MessageReceiver.ReadInt();
        }
    }
}
