/*
 * Builds the CMDID 28 request: userId and channel as ints, then tradeId as a UTF string; channel
 * comes before the string here, unlike the login layouts where uid is second.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Trade_CompleteTradeUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 channel = 0;
		public String tradeId = string.Empty;
        public CMD_Trade_CompleteTradeUp():base()
        {
            CMDID = 28;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteInt(channel);
            m_MessageSender.WriteUTF(tradeId);
        }
    }
}
