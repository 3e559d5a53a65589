/*
 * Builds the CMDID 29 request, whose only content is userId written as one int.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Mail_GetMailListUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public CMD_Mail_GetMailListUp():base()
        {
            CMDID = 29;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
        }
    }
}
