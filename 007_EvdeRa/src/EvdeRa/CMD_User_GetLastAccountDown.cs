/*
 * Parses the CMDID 16 reply, whose length depends on isOk.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_User_GetLastAccountDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 amount = 0;
        public Int32 firstPurchaseFlag = 0;
        public CMD_User_GetLastAccountDown():base()
        {
            CMDID = 16;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            // Only isOk 1 is followed by amount and firstPurchaseFlag; any other value ends the
            // read there and both stay 0.
            if (isOk == 1)
            {
                amount = m_MessageReceiver.ReadInt();
                firstPurchaseFlag = m_MessageReceiver.ReadInt();
            }
        }
    }
}
