/*
 * Parses the CMDID 34 reply, whose length depends on the result code: isOk, curAmount and costType
 * always come first.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Shop_BuyProductDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 curAmount = 0;
        public Int32 costType = 0;
		public String productName = string.Empty;
        public Int32 productType = 0;
		public String productData = string.Empty;
		public String customOrderId = string.Empty;
		public String orderId = string.Empty;
        public CMD_Shop_BuyProductDown():base()
        {
            CMDID = 34;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            curAmount = m_MessageReceiver.ReadInt();
            costType = m_MessageReceiver.ReadInt();
            // The five product and order strings and ints follow only when isOk is 1; for any
            // other value, such as 0, reading stops after costType and those fields keep their
            // empty or zero defaults.
            if (isOk == 1)
            {
                productName = m_MessageReceiver.ReadUTF();
                productType = m_MessageReceiver.ReadInt();
                productData = m_MessageReceiver.ReadUTF();
                customOrderId = m_MessageReceiver.ReadUTF();
                orderId = m_MessageReceiver.ReadUTF();
            }
        }
    }
}
