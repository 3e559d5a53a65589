/*
 * Tracks reaching a player level. The display and check add 1 to playerExp.curLvl before comparing
 * with the target. Start subscribes to level-up events, and each level-up calls Activate. Verify
 * rereads the current level and unsubscribes on success.
 */
using UnityEngine;

public sealed class AchieveLevel: AchieveOption {
    int level;
    public AchieveLevel(AchieveXml.Player playerXml, Achievement achieve) : base(achieve) {
        level = playerXml.level;
    }

    public override string GetDesc() {
        return T.Achievements("Reach Level {0}.", new object[] { level.ToString() });
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        // For example, curLvl 4 with target 10 shows 5/10; any level past the target is shown as
        // 10/10.
        int maxCount = Mathf.Min(level, manager.playerExp.curLvl + 1);
        bar.fillAmount = (float)maxCount / (float)level;
        count.text = maxCount + "/" + level;
    }

    public override void Start() {
        AchievementManager manager = AchievementManager.instance;
        manager.playerExp.OnLevelUp -= OnLevelUp;
        manager.playerExp.OnLevelUp += OnLevelUp;
    }

    void OnLevelUp(int lvl) {
        // The new level is ignored here; Verify reads the level from playerExp instead.
        Activate();
    }

    public override bool Verify() {
        AchievementManager manager = AchievementManager.instance;
        bool success = manager.playerExp.curLvl + 1 >= level;
        if (success)
            manager.playerExp.OnLevelUp -= OnLevelUp;
        return success;
    }
}
