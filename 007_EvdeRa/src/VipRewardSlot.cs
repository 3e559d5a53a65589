/*
 * Shows one reward's icon and count; a click opens its description in the RecipeItemDescription
 * found in Start on the wQuestGUI-tagged object.
 */
using UnityEngine;

/// <summary>
/// VipRewardWindow 每一个item
/// </summary>
public class VipRewardSlot : MonoBehaviour
{


    public RecipeItemDescription info;
    public InvGameItem item;
    public UILabel count;
    public UISlicedSprite icon;

    void Start()
    {

        info = GameObject.FindWithTag("wQuestGUI").GetComponent<RecipeItemDescription>();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(InvGameItem gameItem)
    {
        item = gameItem;
        // Integer division undoes the window's count-times-durability step, so 50 / 10 shows 5.
        count.text = (gameItem.count / gameItem.durability).ToString();
        icon.atlas = item.iconAtlas;
        icon.spriteName = item.iconName;

    }
    public void OnClick()
    {
        info.Initialize(item, Color.white, null, true);

    }
}
