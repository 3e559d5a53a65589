/*
 * Parses the CMDID 7 reply: isOk, a long time value, then a count and that many InstanceDetail_igt
 * records, each of which reads its own fields from the same stream.
 */
using System;
using System.Collections.Generic;
using EvdeRa.Stream;
namespace EvdeRa
{
    public class CMD_Instance_GetTimeDown : BaseDownCMD
    {
        public Int32 isOk = 0;
        public Int64 time = 0;
        public Int32 count = 0;
        public List<InstanceDetail_igt> InstanceDetail_igt_array = new List<InstanceDetail_igt>();
        public CMD_Instance_GetTimeDown():base()
        {
            CMDID = 7;
        }
        public override void AnalyzeCMD(DataStream m_MessageReceiver)
        {
            isOk = m_MessageReceiver.ReadInt();
            time = m_MessageReceiver.ReadLong();
            count = m_MessageReceiver.ReadInt();
            // A count of zero or less reads no records and leaves the list empty; indexing by i
            // finds the record just added because the list starts empty on a new object.
            for (int i = 0; i < count; i++)
            {
                InstanceDetail_igt_array.Add(new InstanceDetail_igt());
                InstanceDetail_igt_array[i].unpack(m_MessageReceiver);
            }
        }
    }
}
