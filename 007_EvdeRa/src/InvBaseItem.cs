/*
 * Describes one inventory item type: its id, name, icon, slot, price, stats and effects, with
 * option flags packed into a byte and read through boolean properties. Effects can be looked up by
 * a packed key or applied from a user to a target. Both apply paths first consult CheckArrowApply,
 * so arrow items take effect only while the player holds a bow, unless the location overload is
 * told the call comes from an arrow.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem
{
    /// <summary>
    /// Each option is its own bit, so all eight fit exactly in the byte and can be combined;
    /// HasOption tests one set of bits against another.
    /// </summary>
    [System.Flags]
    public enum Option : byte
    {
        Collectable = (1 << 0),
        Consumable = (1 << 1),
        TwoHanded = (1 << 2),
        NotCreative = (1 << 3),
        Spawner = (1 << 4),
        RYB = (1 << 5),
        RYBLight = (1 << 6),
        AlwaysCombine = (1 << 7),
    }

    // Slot type
    public enum Slot
    {

        None,
        Weapon,	// Element 1
        LeftHand,	// Element 2
        Hat,	// Element 3
        Shirt,	// Element 4
        Pants,	// Element 5
        Neck,   // Element 6
        Ring,   // Element 7
        Vehicles,  // Element 8
        Item,   // Element 9
        Boots,  // Element 10
        _LastDoNotUse,
    }

    // Category lets us organize items by how they appear in the creative menu
    public enum CreativeCategory
    {
        Blocks,
        Items,
        Weapons,
        Tools,
        Armor,
        Animals,
        Plants,
        Vehicles,
        Hide,
    }

    public int id16;                        // Must be unique
    public Color color = Color.white;
    public string name;
    public Slot slot = Slot.None;
    //武器档信息
    public List<InvStat> stats;
    public List<InvEffect> effects;
    //套装名称
    public string suitName;
    //如果该物品不可购买
    public bool notCanBuy;
    public string iconName = string.Empty;
    public Option options = Option.Collectable;
    public int durability = 1;
    public GameObject attachment = null;
    public GameObject loot = null;
    public UIAtlas iconAtlas;
    public CreativeCategory category;
    //花费所用的砖石
    public int price;

    /// <summary>
    /// Does Option parameter include has Option flag?
    /// </summary>

    static bool HasOption(Option param, Option flag) { return (param & flag) == flag; }

    /// <summary>
    /// Convenience functions for accessing flags.
    /// 物品是否可收集
    /// </summary>

    public bool collectable { get { return HasOption(options, Option.Collectable); } }
    //物品是否可以食用
    public bool consumable { get { return HasOption(options, Option.Consumable); } }
    //武器是否是双手武器
    public bool twoHanded { get { return HasOption(options, Option.TwoHanded); } }
    //物品是否是刷怪蛋
    public bool spawner { get { return HasOption(options, Option.Spawner); } }
    //是否是变色龙类物品
    public bool isRYB { get { return HasOption(options, Option.RYB); } }
    //是否是暗夜发光icon
    public bool isRYBLight { get { return HasOption(options, Option.RYBLight); } }

    //是否能在丢弃时， 被加入creative栏位中
    public bool hideFromCreative { get { return HasOption(options, Option.NotCreative); } }

    //是否能在丢弃时， 自动的组合到已有的物品中
    public bool alwaysCombine { get { return HasOption(options, Option.AlwaysCombine); } }

    /// <summary>
    /// Returns the amount of the first effect whose id is Energy, cast to int, or 0 when the list
    /// is empty or has no Energy effect.
    /// </summary>
    public int energy
    {
        get
        {
            if (effects.Count == 0) return 0;
            foreach (InvEffect e in effects)
                if (e.id == InvEffect.Identifier.Energy) return (int)e.amount;
            return 0;
        }
    }

    /// <summary>
    /// Scans effects in order and returns the first one whose id and modifier pack to key through
    /// InvEffect.GetKey; returns null when effects is null or nothing matches.
    /// </summary>
    public InvEffect FindEffect(byte key)
    {
        if (effects != null)
            foreach (InvEffect eff in effects)
                if (InvEffect.GetKey(eff.id, eff.modifier) == key) return eff;

        return null;
    }

    public void ApplyEffects(GameObject user, GameObject target)
    {
        // Arrow items apply nothing unless the player's weapon is a bow; see CheckArrowApply.
        if (!CheckArrowApply()) return;
        if (effects != null)
        {
            foreach (InvEffect eff in effects) eff.Apply(user, target, this);
        }
    }

	public void ApplyEffects(GameObject user, GameObject target, Vector3 location,bool isArrow = false)
	{
        // Here the bow check can be bypassed: with isArrow true the effects apply even when
        // CheckArrowApply fails.
        if (!CheckArrowApply() && !isArrow) return;

        if (effects != null)
        {
			foreach (InvEffect eff in effects) eff.Apply(user, target, this, location);
		}
	}

    /// <summary>
    /// Items whose name contains Arrow pass only if the InventoryCollector on the Inventory-tagged
    /// object holds a weapon whose name contains Bow; every other item passes. For example, an
    /// arrow with a sword equipped returns false.
    /// </summary>
    public bool CheckArrowApply()
    {
        if (name.Contains("Arrow"))
        {
            InventoryCollector playerInv = GameObject.FindWithTag("Inventory").GetComponent<InventoryCollector>();
            if (playerInv.weapon != null && playerInv.weapon.name.Contains("Bow"))
            {
                return true;
            }
            return false;
        }
        return true;
    }
}
