/*
 * Builds the CMDID 31 request from userId and mailId, written as two ints in that order; no uid
 * string is sent.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Mail_GetMailAwardUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 mailId = 0;
        public CMD_Mail_GetMailAwardUp():base()
        {
            CMDID = 31;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteInt(mailId);
        }
    }
}
