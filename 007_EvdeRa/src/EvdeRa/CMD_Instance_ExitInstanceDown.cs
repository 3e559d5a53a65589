/*
 * Parses the reply for CMDID 10, the id CmdMaker.getDownCmd maps here; AnalyzeCMD reads isOk,
 * instanceId and remainTime as three ints in wire order, replacing their zero defaults.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Instance_ExitInstanceDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 instanceId = 0;
        public Int32 remainTime = 0;
        public CMD_Instance_ExitInstanceDown():base()
        {
            CMDID = 10;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            instanceId = m_MessageReceiver.ReadInt();
            remainTime = m_MessageReceiver.ReadInt();
        }
    }
}
