/*
 * Parses the CMDID 14 reply, reading isOk as an int and then content as a UTF string, both
 * unconditionally.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Server_GetNewsDown : BaseDownCMD
    {
        public Int32 isOk = 0;
		public String content = string.Empty;
        public CMD_Server_GetNewsDown():base()
        {
            CMDID = 14;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            content = m_MessageReceiver.ReadUTF();
        }
    }
}
