/*
 * Parses the CMDID 33 reply: isOk, a count, a storeRecord string, then count MsgShop entries that
 * each unpack themselves from the same stream.
 */
using System;
using System.Collections.Generic;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Shop_RequestConfigDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 count = 0;
		public String storeRecord = string.Empty;
        public List<MsgShop> MsgShop_array = new List<MsgShop>();
        public CMD_Shop_RequestConfigDown():base()
        {
            CMDID = 33;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            count = m_MessageReceiver.ReadInt();
            // storeRecord sits between the count and the entries it counts, so it must be read
            // before the loop.
            storeRecord = m_MessageReceiver.ReadUTF();
            for (int i = 0; i < count; i++)
            {
                MsgShop_array.Add(new MsgShop());
                MsgShop_array[i].unpack(m_MessageReceiver);
            }
        }
    }
}
