using UnityEngine;

/// <summary>
/// One item of a gift bag in the shop: its icon, count and name.
/// </summary>
public class GiftItem : MonoBehaviour
{
	/// <summary>An item of a bag: sprite, Chinese and English name, count and item data.</summary>
	public class GiftItemMsg
	{
		public string strSpriteName, strChinese, strEnName, strCount;
		public byte cbData;
	}

	public UISlicedSprite Icon;
	public UILabel Count;
	public UILabel Label;
	public GiftItemMsg msg;

	public void overrideAtt(GiftItemMsg itemMsg)
	{
		msg = itemMsg;
		Icon.spriteName = itemMsg.strSpriteName;
		Count.text = itemMsg.strCount;
		Label.text = itemMsg.strChinese;
	}

	public void overrideAtt(string spriteName, string count, string chinese, string enName, byte data = 0)
	{
		overrideAtt(new GiftItemMsg { strSpriteName = spriteName, strCount = count, strChinese = chinese, strEnName = enName, cbData = data });
	}
}
