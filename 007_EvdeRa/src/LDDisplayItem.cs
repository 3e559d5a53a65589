/*
 * On Awake, builds an inventory item from ItemName and ItemCount and passes it to this object's
 * RecipeItemClick for display.
 */
using UnityEngine;

/// <summary>
/// 根据名称显示相应的物品
/// </summary>
public class LDDisplayItem : MonoBehaviour
{
	public string ItemName;

	public int ItemCount = 1;
	// Use this for initialization
	void Awake()
	{
		InitData();
	}

	public void InitData()
	{
		InvDatabase.GameItem Gi = new InvDatabase.GameItem();
		Gi.name = ItemName;
		Gi.count = ItemCount;
		InvGameItem Igi = InvDatabase.CreateItem(Gi);
		transform.GetComponent<RecipeItemClick> ().PassItem(Igi,Igi.color,null,true);
	}
}
