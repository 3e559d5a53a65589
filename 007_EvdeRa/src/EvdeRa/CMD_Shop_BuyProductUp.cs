/*
 * Builds the CMDID 34 purchase request from ten values, mixing ints and UTF strings.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Shop_BuyProductUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 productType = 0;
		public String uid = string.Empty;
		public String customOrderId = string.Empty;
		public String productName = string.Empty;
		public String productData = string.Empty;
        public Int32 price = 0;
        public Int32 count = 0;
        public Int32 amount = 0;
        public Int32 costType = 0;
        public CMD_Shop_BuyProductUp():base()
        {
            CMDID = 34;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            // The wire order is userId, uid, customOrderId, productName, productType, productData,
            // price, count, amount, costType, which differs from the declaration order; the
            // receiver reads by position, so any reordering here must be matched there.
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteUTF(customOrderId);
            m_MessageSender.WriteUTF(productName);
            m_MessageSender.WriteInt(productType);
            m_MessageSender.WriteUTF(productData);
            m_MessageSender.WriteInt(price);
            m_MessageSender.WriteInt(count);
            m_MessageSender.WriteInt(amount);
            m_MessageSender.WriteInt(costType);
        }
    }
}
