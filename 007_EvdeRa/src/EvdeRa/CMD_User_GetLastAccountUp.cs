/*
 * Builds the CMDID 16 request; RebuildCMD writes userId, uid, pwd and version, so the two strings
 * sit between the two ints on the wire regardless of declaration order.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_User_GetLastAccountUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public Int32 version = 0;
        public String uid = String.Empty;
        public String pwd = String.Empty;      
        public CMD_User_GetLastAccountUp():base()
        {
            CMDID = 16;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
            m_MessageSender.WriteUTF(uid);
            m_MessageSender.WriteUTF(pwd);
            m_MessageSender.WriteInt(version);
        }
    }
}
