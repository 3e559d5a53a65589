/*
 * Holds one instance entry from the CMDID 7 reply and moves it to and from a DataStream. pack and
 * unpack share one conditional layout: instanceId and remainTime always, refreshTime and
 * diamondCost only when remainTime is 0.
 */
using System;
using System.Text;
namespace EvdeRa
{
    using EvdeRa.Stream;
    public class InstanceDetail_igt
    {
        public Int32 instanceId = 0;
        public Int32 remainTime = 0;
        public Int64 refreshTime = 0L;
        public Int32 diamondCost = 0;
        public InstanceDetail_igt()
        {
        }
        /// <summary>
        /// Builds one line per field, the last marked └─; with prefix "  " and instanceId 5 the
        /// first line is "  ├─instanceId = 5".
        /// </summary>
        public String toString(String prefix)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix + "├─instanceId = " + instanceId + "\n");
            sb.Append(prefix + "├─remainTime = " + remainTime + "\n");
            sb.Append(prefix + "├─refreshTime = " + refreshTime + "\n");
            sb.Append(prefix + "└─diamondCost = " + diamondCost + "\n");
            return sb.ToString();
        }
        public void pack(DataStream m_MessageSender)
        {
            m_MessageSender.WriteInt(instanceId);
            m_MessageSender.WriteInt(remainTime);
            if (remainTime == 0)
            {
                m_MessageSender.WriteLong(refreshTime);
                m_MessageSender.WriteInt(diamondCost);
            }
        }
        public void unpack(DataStream m_MessageReceiver)
        {
            instanceId = m_MessageReceiver.ReadInt();
            remainTime = m_MessageReceiver.ReadInt();
            // With remainTime 30 the entry ends after two ints, and refreshTime and diamondCost
            // keep their prior values, 0 on a new object.
            if (remainTime == 0)
            {
                refreshTime = m_MessageReceiver.ReadLong();
                diamondCost = m_MessageReceiver.ReadInt();
            }
        }
    }
}
