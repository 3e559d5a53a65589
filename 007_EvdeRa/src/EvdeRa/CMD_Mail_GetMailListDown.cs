/*
 * Parses the CMDID 29 reply: isOk, a record count, then that many Mail_gml entries, each decoded
 * by Mail_gml.unpack from the same stream.
 */
using System;
using System.Collections.Generic;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Mail_GetMailListDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int32 count = 0;
        public List<Mail_gml> Mail_gml_array = new List<Mail_gml>();
        public CMD_Mail_GetMailListDown():base()
        {
            CMDID = 29;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            count = m_MessageReceiver.ReadInt();
            // Records are read even when isOk is not 1; a count of zero or below yields an empty
            // list.
            for (int i = 0; i < count; i++)
            {
                Mail_gml_array.Add(new Mail_gml());
                Mail_gml_array[i].unpack(m_MessageReceiver);
            }
        }
    }
}
