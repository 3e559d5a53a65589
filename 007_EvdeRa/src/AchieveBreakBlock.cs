/// <summary>
/// Tracks a goal of breaking a set number of blocks, optionally only with one item type in the
/// weapon slot. Start loads the saved count from per-character prefs and subscribes to
/// Digger.OnDestroyBlock only while the goal is unmet. Each qualifying block raises the count and
/// saves it. Reaching the target unsubscribes and calls Activate, and Verify reports whether the
/// target is reached and drops the handler.
/// </summary>
public class AchieveBreakBlock : AchieveOption {
    InvGameItem tool;
    int count;
    int broken;

    public AchieveBreakBlock(AchieveXml.BreakBlock breakblockXml, Achievement achieve) : base(achieve) {
        if (!string.IsNullOrEmpty(breakblockXml.tool))
            tool = InvDatabase.CreateItem(breakblockXml.tool);
        count = breakblockXml.count;
    }

    /// <summary>
    /// Without a tool the key ends in an empty string, so goals with and without a tool keep
    /// separate counters; for example, title "Miner" with tool id 5 gives "Achieve: Miner break 5".
    /// </summary>
    public string PrefsKey() {
        return "Achieve: " + achieve.title + " break " + (tool != null ? tool.baseItemID.ToString() : string.Empty);
    }

    public override string GetDesc() {
        if (tool != null) return T.Achievements("Break {0} blocks with the {1}."
                    , new object[] { count.ToString(), T.ItemNames(tool.name) });
        return T.Achievements("Break {0} blocks.", new object[] { count.ToString() });
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        bar.fillAmount = (float)broken / (float)this.count;
        count.text = broken + "/" + this.count;
    }

    public override void Start() {
        broken = CharPrefs.Current().GetInt(PrefsKey(), 0);
        // Removing first means a repeated Start never leaves two subscriptions, which would count
        // each block twice.
        Digger.OnDestroyBlock -= OnDestroyBlock;
        if (broken < count)
            Digger.OnDestroyBlock += OnDestroyBlock;
    }

    public override void OnDestroy() {
        Digger.OnDestroyBlock -= OnDestroyBlock;
    }

    void OnDestroyBlock(Syravia.Terrain.chunk.Block block, Syravia.MathLib.Vector3i pos) {
        AchievementManager manager = AchievementManager.instance;
        // The equipped item is compared by base item ID, so any instance of that item type counts;
        // with no tool set, every destroyed block counts.
        if (tool != null) {
            InvGameItem item = manager.equipment.GetItem(InvBaseItem.Slot.Weapon);
            if (item != null && broken < count && tool.baseItemID == item.baseItemID) {
                AddDestroyedBlock(manager);
            }
        } else
            AddDestroyedBlock(manager);
    }

    void AddDestroyedBlock(AchievementManager manager) {
        ++broken;
        // Saved on every block so progress survives a restart.
        CharPrefs.Current().SetInt(PrefsKey(), broken);
        if (broken >= count) {
            // Unsubscribes before Activate so later blocks stop counting.
            OnDestroy();
            Activate();
        }
    }

    public override bool Verify() {
        bool success = broken >= count;
        if (success)
            OnDestroy();
        return success;
    }
}
