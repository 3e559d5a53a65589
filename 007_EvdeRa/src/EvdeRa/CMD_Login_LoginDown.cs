/*
 * Parses the CMDID 22 reply, reading isOk and then serverId as two ints; both keep their zero
 * defaults until AnalyzeCMD runs.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Login_LoginDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 serverId = 0;
        public CMD_Login_LoginDown():base()
        {
            CMDID = 22;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            serverId = m_MessageReceiver.ReadInt();
        }
    }
}
