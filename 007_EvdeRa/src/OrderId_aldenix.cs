using UnityEngine;
using EvdeRa.Stream;

/// <summary>
/// Holds one order id string, packed as a single length-prefixed UTF-8 string.
/// </summary>
public class OrderId_aldenix {
	
	public string customOrderId = string.Empty;

	public OrderId_aldenix(){
			
	}

	public string toString(string prefix){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(prefix+"└─customOrderId = " + customOrderId+"\n");
		return sb.ToString();
	}
	
	public void pack(DataStream m_MessageSender){
		m_MessageSender.WriteUTF(customOrderId);
		
	}
	public void unpack(DataStream m_MessageReceiver){
		customOrderId = m_MessageReceiver.ReadUTF();
		
	}
}
