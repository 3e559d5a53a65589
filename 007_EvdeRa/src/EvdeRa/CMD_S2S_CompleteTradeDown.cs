/*
 * Parses the incoming CMDID 27 message, reading userId as an int and tradeId as a UTF string;
 * unlike most replies here it has no isOk field.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_S2S_CompleteTradeDown : BaseDownCMD
    {
        public Int32 userId = 0;
		public String tradeId = string.Empty;
        public CMD_S2S_CompleteTradeDown():base()
        {
            CMDID = 27;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            userId = m_MessageReceiver.ReadInt();
            tradeId = m_MessageReceiver.ReadUTF();
        }
    }
}
