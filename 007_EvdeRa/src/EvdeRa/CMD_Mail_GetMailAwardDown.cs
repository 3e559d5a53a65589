/*
 * Parses the CMDID 31 reply as two ints, isOk then diamond, answering the mailId sent by
 * CMD_Mail_GetMailAwardUp.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Mail_GetMailAwardDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 diamond = 0;
        public CMD_Mail_GetMailAwardDown():base()
        {
            CMDID = 31;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            diamond = m_MessageReceiver.ReadInt();
        }
    }
}
