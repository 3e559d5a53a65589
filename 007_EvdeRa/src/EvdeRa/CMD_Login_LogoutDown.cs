/*
 * Parses the CMDID 23 reply, which carries a single int read into isOk and nothing more.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Login_LogoutDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public CMD_Login_LogoutDown():base()
        {
            CMDID = 23;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
        }
    }
}
