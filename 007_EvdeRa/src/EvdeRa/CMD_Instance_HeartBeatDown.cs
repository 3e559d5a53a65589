/*
 * Parses the CMDID 9 reply into isOk, instanceId and remainTime, read as three ints in that order,
 * the same layout the exit reply uses.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Instance_HeartBeatDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 instanceId = 0;
        public Int32 remainTime = 0;
        public CMD_Instance_HeartBeatDown():base()
        {
            CMDID = 9;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            instanceId = m_MessageReceiver.ReadInt();
            remainTime = m_MessageReceiver.ReadInt();
        }
    }
}
