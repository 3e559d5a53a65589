/*
 * Builds the CMDID 33 request, sending userId as its only int value.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Shop_RequestConfigUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public CMD_Shop_RequestConfigUp():base()
        {
            CMDID = 33;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
        }
    }
}
