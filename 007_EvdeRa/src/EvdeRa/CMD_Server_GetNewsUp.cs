/*
 * Builds the CMDID 14 request, which sends only version as one int and no user identity.
 */
using System;
using EvdeRa.Stream;
namespace EvdeRa
{
    class CMD_Server_GetNewsUp : BaseUpCMD
    {
         public Int32 version = 0;
        public CMD_Server_GetNewsUp():base()
        {
            CMDID = 14;
        }
        public override void RebuildCMD(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(version);
        }
    }
}
