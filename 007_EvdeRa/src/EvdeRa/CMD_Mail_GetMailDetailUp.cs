/*
 * Builds the CMDID 30 request from userId and mailId, written as two ints;
 * CMD_Mail_GetMailDetailDown parses the matching reply.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Mail_GetMailDetailUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 mailId = 0;
        public CMD_Mail_GetMailDetailUp():base()
        {
            CMDID = 30;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteInt(mailId);
        }
    }
}
