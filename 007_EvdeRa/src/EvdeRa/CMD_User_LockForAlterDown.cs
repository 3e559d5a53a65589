/*
 * Parses the CMDID 60 reply, which holds a single byte cast into isOk, unlike the other replies
 * here that read isOk as an int.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_User_LockForAlterDown : BaseDownCMD
    {
        public Byte isOk = 0;
        public CMD_User_LockForAlterDown():base()
        {
            CMDID = 60;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = (Byte)m_MessageReceiver.ReadByte();
        }
    }
}
