/*
 * Parses the CMDID 21 reply into isOk, its only field, read as one int.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_S2S_HeartBeatDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public CMD_S2S_HeartBeatDown():base()
        {
            CMDID = 21;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
        }
    }
}
