/*
 * Builds the CMDID 27 message from isOk and tradeId, so on this id the outgoing side carries the
 * status value and the incoming side the userId.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_S2S_CompleteTradeUp : BaseUpCMD
    {
        public Int32 isOk = 0;
		public String tradeId = string.Empty;
        public CMD_S2S_CompleteTradeUp():base()
        {
            CMDID = 27;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(isOk);
            m_MessageSender.WriteUTF(tradeId);
        }
    }
}
