/*
 * Turns parsed reward entries into reward objects that an achievement can draw, check and grant.
 * Create picks one subclass per entry in a fixed order: recipe first, then item, experience and
 * skill points. So an entry that names both an item and experience yields only the item reward.
 * Each subclass copies the value it needs from the entry when it is constructed. Verify is checked
 * before Activate grants the value. CreateDrawable builds a preview under a given UI parent from a
 * prefab held by AchievementManager.
 */
using System.Xml.Serialization;
using System;
using UnityEngine;

public abstract class AchieveReward : AchieveAction
{
    /// <summary>
    /// Returns null with a warning when no field selects a type, for example exp 0 and skillpoints
    /// 0 with no recipe or item, so callers must handle null.
    /// </summary>
    public static AchieveReward Create(AchieveXml.Reward rewardXml)
    {
        if(!string.IsNullOrEmpty(rewardXml.recipe)) return new AchieveRewardRecipe(rewardXml);
        if(!string.IsNullOrEmpty(rewardXml.item)) return new AchieveRewardItem(rewardXml);
        if(rewardXml.exp > 0) return new AchieveRewardExp(rewardXml);
        if(rewardXml.skillpoints > 0) return new AchieveRewardSkillPoints(rewardXml);
        Debug.LogWarning("ACHIEVE REWARD: Invalid reward type");
        return null;
    }

    public override void OnDestroy() { }

    /// <summary>
    /// Default check before granting: rewards with no precondition always pass.
    /// </summary>
    public virtual bool Verify()
    {
        return true;
    }

    public abstract void CreateDrawable(Transform parent);
}

public sealed class AchieveRewardExp : AchieveReward
{
    int exp;

    public AchieveRewardExp(AchieveXml.Reward rewardXml)
    {
        exp = rewardXml.exp;
    }

    public override void Activate()
    {
        var main = AchievementManager.instance;
        main.playerExp.AddjustCurrentExperience(exp);
        Debug.Log("ACHIEVE REWARD: +"+exp+" Exp");
    }

    public override void CreateDrawable(Transform parent)
    {
        var main = AchievementManager.instance;

        var clone = GameObject.Instantiate(main.rewardExpPrefab) as GameObject;
        clone.transform.parent = parent;
        clone.transform.localScale = new Vector3(20, 20, 20);
        clone.transform.position = new Vector3(0, -9, 0);

        var label = clone.GetComponent<UILabel>();
        label.text = "+" + exp +" " + T.UI("Exp");

        // Removing the clone's own UIPanel leaves its widgets to the panel above the parent, so
        // the preview draws inside the surrounding window; the other previews do the same.
        GameObject.Destroy(clone.GetComponent<UIPanel>());
    }
}

public sealed class AchieveRewardItem : AchieveReward
{
    InvGameItem item;

    public AchieveRewardItem(AchieveXml.Reward rewardXml)
    {
        var baseItem = InvDatabase.FindByName(rewardXml.item);

        if(baseItem == null)
        {
            Debug.LogWarning("ACHIEVE REWARD: Invalid item " + rewardXml.item);
            return;
        }

        // The data value is cast to byte, so only 0 to 255 pass unchanged; in an unchecked context
        // 256 becomes 0.
        item = InvDatabase.CreateItem(rewardXml.item, (byte)rewardXml.data, rewardXml.count);
    }

    /// <summary>
    /// Diamonds skip the inventory check because Activate grants them through DiamondManager, not
    /// the collector. Other items need room for count times durability units, so 3 items of
    /// durability 1 need 3 units. On failure the player is told and false is returned.
    /// </summary>
    public override bool Verify()
    {
        if (item.name == "Diamond")
        {
            return true;
        }
        else if(AchievementManager.instance.collector.CanCollect(item.name, item.data, item.count * item.durability))
        {
            return true;
        }
       
        
        
            Notify.Notification(T.Items("Collect_Failed", item.count.ToString(), item.itemName), Color.white, 2f);
            return false;
        
    }

    public override void Activate()
    {
        if (item.name == "Diamond")
        {
            // Diamonds go to the diamond balance and are also recorded in DiamondDataPrefs with
            // the current time as a string.
            DiamondManager.Award(item.count, DiamondManager.DiamondSource.DIAMONDSOURCE_ACHEIVEMENT);
            DiamondDataPrefs.GetInstance().mapAwardDiamond(item.count, DateTime.Now.ToString());

        }
        else
        {
            // The amount must match the one checked in Verify, count times durability.
            AchievementManager.instance.collector.Collect(item.name, item.data, item.count * item.durability);
        }
        Debug.Log("ACHIEVE REWARD: Item " + item.count + "x " + item.itemName);
    }

    public override void CreateDrawable(Transform parent)
    {
        var main = AchievementManager.instance;

        var clone = GameObject.Instantiate(main.rewardItemPrefab) as GameObject;
        clone.transform.parent = parent;
        clone.transform.localScale = Vector3.one;
        clone.transform.localPosition = new Vector3(clone.transform.localPosition.x, clone.transform.localPosition.y, -10f);

        var itemDisplay = clone.GetComponent<QuestItemDisplay>();
        itemDisplay.info = main.itemDesc;
        itemDisplay.item = item;
        itemDisplay.color = Color.white;
        itemDisplay.Activate();

        GameObject.Destroy(clone.GetComponent<UIPanel>());
    }
}

public sealed class AchieveRewardRecipe : AchieveReward
{
    Recipe recipe;

    public AchieveRewardRecipe(AchieveXml.Reward rewardXml)
    {
        // The type attribute, "Table" by default, names the recipe category whose manager is
        // searched for the recipe by name.
        var category = Helper.ParseEnum<RecipeManager.Category>(rewardXml.type);
        var manager = AchievementManager.FindRecipeManager(category);
        recipe = manager.search(rewardXml.recipe, false);

        if(recipe == null)
        {
            Debug.LogWarning("ACHIEVE REWARD: Invalid recipe " + rewardXml.recipe + " in " + rewardXml.type);
        }
    }

    public override void Activate()
    {
        recipe.Unlock();
        Debug.Log("ACHIEVE REWARD: Recipe " + recipe.name);
    }

    public override void CreateDrawable(Transform parent)
    {
        var main = AchievementManager.instance;

        var clone = GameObject.Instantiate(main.rewardRecipePrefab) as GameObject;
        clone.transform.parent = parent;
        clone.transform.localScale = Vector3.one;

        var display = clone.GetComponent<DisplayRecipe>();
        if(display != null)
        {
            display.ShowRecipe(recipe, null, false);
        }

        GameObject.Destroy(clone.GetComponent<UIPanel>());
    }
}

public class AchieveRewardSkillPoints : AchieveReward
{
    int skillpoints;

    public AchieveRewardSkillPoints(AchieveXml.Reward rewardXml)
    {
        skillpoints = rewardXml.skillpoints;
    }

    public override void Activate()
    {
        // The live counter and its label are updated, and the points are also added to a
        // per-character pref that is saved at once. For example, a stored 5 plus a reward of 3
        // saves 8.
        AchievementManager.instance.statsCollector.skillPoints += skillpoints;
        AchievementManager.instance.statsCollector.RefreshSkillPointsLabel();

        int storeSkillPoints = CharPrefs.Current().GetInt("Skill Points Reward", 0);
        storeSkillPoints += skillpoints;
        CharPrefs.Current().SetInt("Skill Points Reward", storeSkillPoints);
        CharPrefs.Current().Save();

    }

    public override void CreateDrawable(Transform parent)
    {
        var main = AchievementManager.instance;

        // Reuses the experience prefab, so the preview is the same label with different text.
        var clone = GameObject.Instantiate(main.rewardExpPrefab) as GameObject;
        clone.transform.parent = parent;
        clone.transform.localScale = new Vector3(20, 20, 20);
        clone.transform.position = new Vector3(0, -9, 0);

        var label = clone.GetComponent<UILabel>();
        label.text = "+" + skillpoints + " 技能点";
        
        GameObject.Destroy(clone.GetComponent<UIPanel>());
    }



}
