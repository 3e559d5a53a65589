/*
 * Parses the CMDID 20 reply, reading isOk, userId and serverId as three ints, the same layout as
 * CMD_S2S_UserLoginDown; the fields stay zero until AnalyzeCMD runs.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_S2S_UserLogoutDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 userId = 0;
        public Int32 serverId = 0;
        public CMD_S2S_UserLogoutDown():base()
        {
            CMDID = 20;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            userId = m_MessageReceiver.ReadInt();
            serverId = m_MessageReceiver.ReadInt();
        }
    }
}
