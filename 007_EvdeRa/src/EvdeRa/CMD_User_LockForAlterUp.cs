using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    /// <summary>
    /// Request sent with command 60: reports the user whose memory was altered, so the server locks the account.
    /// </summary>
    class CMD_User_LockForAlterUp : BaseUpCMD
    {
        public Int32 userId = 0;
        public CMD_User_LockForAlterUp():base()
        {
            CMDID = 60;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(userId);
        }
    }
}
