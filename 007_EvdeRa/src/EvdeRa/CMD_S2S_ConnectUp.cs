/*
 * Builds the CMDID 18 request; ip is written as a UTF string before port, even though port is
 * declared first.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_S2S_ConnectUp : BaseUpCMD
    {
        public Int32 port = 0;
		public String ip = string.Empty;
        public CMD_S2S_ConnectUp():base()
        {
            CMDID = 18;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteUTF(ip);
            m_MessageSender.WriteInt(port);
        }
    }
}
