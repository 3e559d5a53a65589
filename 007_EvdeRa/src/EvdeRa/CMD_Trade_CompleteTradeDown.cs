/*
 * Parses the CMDID 28 reply as two ints, isOk then orderId; orderId here is an int, while the shop
 * purchase reply carries orderId as a string.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Trade_CompleteTradeDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 orderId = 0;
        public CMD_Trade_CompleteTradeDown():base()
        {
            CMDID = 28;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            orderId = m_MessageReceiver.ReadInt();
        }
    }
}
