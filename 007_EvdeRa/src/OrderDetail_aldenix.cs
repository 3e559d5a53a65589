using UnityEngine;

using EvdeRa.Stream;

/// <summary>
/// An order record written to and read from a DataStream in a fixed order: productType as an int,
/// three length-prefixed strings, then status as an int.
/// </summary>
public class OrderDetail_aldenix{
	public int productType;
	public string productData = string.Empty;
    public string customOrderId = string.Empty;
	public string orderId = string.Empty;
	public int status;
	
    public OrderDetail_aldenix(){
			
	}

	public string toString(string prefix){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(prefix+"├─productType = " + productType+"\n");
		sb.Append(prefix+"├─productData = " + productData+"\n");
		sb.Append(prefix+"├─customOrderId = " + customOrderId+"\n");
		sb.Append(prefix+"├─orderId = " + orderId+"\n");
		sb.Append(prefix+"└─status = " + status+"\n");
		return sb.ToString();
	}
	
	public void pack(DataStream m_MessageSender){
		m_MessageSender.WriteInt(productType);
		m_MessageSender.WriteUTF(productData);
        m_MessageSender.WriteUTF(customOrderId);
		m_MessageSender.WriteUTF(orderId);
		m_MessageSender.WriteInt(status);
		
	}
	/// <summary>
	/// Must read in the same order that pack writes.
	/// </summary>
	public void unpack(DataStream m_MessageReceiver){
		productType = m_MessageReceiver.ReadInt();
		productData = m_MessageReceiver.ReadUTF();
        customOrderId = m_MessageReceiver.ReadUTF();
		orderId = m_MessageReceiver.ReadUTF();
		status = m_MessageReceiver.ReadInt();
		
	}
}
