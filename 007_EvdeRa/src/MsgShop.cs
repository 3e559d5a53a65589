using EvdeRa.Stream;

/// <summary>
/// A shop item record that pack writes to a DataStream and unpack reads back in the same order:
/// name, price, costType, the three discount strings, allowMultiDiscount and limitCount. Strings
/// use a 2-byte length prefix and ints take 4 bytes, so reordering or retyping a field breaks
/// compatibility with the other side.
/// </summary>
public class MsgShop{
	public string name = string.Empty;
	public int price;
	public int costType;
	public string discount = string.Empty;
	public string discountDes = string.Empty;
	public string vipDiscount = string.Empty;
	public int allowMultiDiscount;
	public int limitCount;
	

	public MsgShop(){
			
	}

	/// <summary>
	/// Builds one indented line per field, for logging.
	/// </summary>
	public string toString(string prefix){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(prefix+"├─name = " + name+"\n");
		sb.Append(prefix+"├─price = " + price+"\n");
		sb.Append(prefix+"├─costType = " + costType+"\n");
		sb.Append(prefix+"├─discount = " + discount+"\n");
		sb.Append(prefix+"├─discountDes = " + discountDes+"\n");
		sb.Append(prefix+"├─vipDiscount = " + vipDiscount+"\n");
		sb.Append(prefix+"├─allowMultiDiscount = " + allowMultiDiscount+"\n");
		sb.Append(prefix+"└─limitCount = " + limitCount+"\n");
		return sb.ToString();
	}
	
	public void pack(DataStream m_MessageSender){
		m_MessageSender.WriteUTF(name);
		m_MessageSender.WriteInt(price);
		m_MessageSender.WriteInt(costType);
		m_MessageSender.WriteUTF(discount);
		m_MessageSender.WriteUTF(discountDes);
		m_MessageSender.WriteUTF(vipDiscount);
		m_MessageSender.WriteInt(allowMultiDiscount);
		m_MessageSender.WriteInt(limitCount);
		
	}
	/// <summary>
	/// Must mirror pack field by field.
	/// </summary>
	public void unpack(DataStream m_MessageReceiver){
		name = m_MessageReceiver.ReadUTF();
		price = m_MessageReceiver.ReadInt();
		costType = m_MessageReceiver.ReadInt();
		discount = m_MessageReceiver.ReadUTF();
		discountDes = m_MessageReceiver.ReadUTF();
		vipDiscount = m_MessageReceiver.ReadUTF();
		allowMultiDiscount = m_MessageReceiver.ReadInt();
		limitCount = m_MessageReceiver.ReadInt();
		
	}
}
