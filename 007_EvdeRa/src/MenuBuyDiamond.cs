using UnityEngine;

/// <summary>
/// The menu's buy-diamonds window, opened when diamonds are short: it makes the smallest diamond
/// pack that covers the cost the current order, for its pay buttons.
/// </summary>
public class MenuBuyDiamond : MonoBehaviour
{
	public static MenuBuyDiamond Instance;
	public UILabel des;

	void Awake()
	{
		Instance = this;
	}

	public void Init(int cost)
	{
		GameCommon.MyCommonData pack = null;
		for (var type = GameCommon.payType.Diamond_2550; type >= GameCommon.payType.Diamond_100; type--)
		{
			GameCommon.MyCommonData data = GameCommon.getDataByOrder((int)type);
			if (data != null && (pack == null || data.diamondCount >= cost)) pack = data;
		}
		LDGameState.CurrentOrder = pack.realOrderID;
		des.text = string.Format(T.UI("Cost {0} get {1}"), pack.price, pack.name);
		gameObject.SetActive(true);
	}
}
