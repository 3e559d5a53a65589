/// <summary>
/// Counts how many biomes have been found against a target. Start takes the size of the character's
/// found-biome list after getFindBiomeList runs, and subscribes while below the target. Each event
/// supplies the new total and calls Activate, and Verify unsubscribes once the target is reached.
/// </summary>
public class AchieveFindBiomeCount : AchieveOption {
    int count;
    int complete;
    public AchieveFindBiomeCount(AchieveXml.FindBiomeCount xml, Achievement achieve) : base(achieve) {
        count = xml.count;
    }

    public override string GetDesc() {
        return "发现" + count + "种地形";
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        bar.fillAmount = (float)complete / (float)this.count;
        // The label is capped at the target when progress exceeds it.
        if (complete > this.count) {
            count.text = this.count + "/" + this.count;
        } else
            count.text = complete + "/" + this.count;
    }

    public override void Start() {
        CharPrefs.Current().getFindBiomeList();
        complete = CharPrefs.Current().findBiomeList.Count;
        TouchControl.OnFindCountComplete -= OnFindCountComplete;
        if (complete < count)
            TouchControl.OnFindCountComplete += OnFindCountComplete;
    }

    void OnFindCountComplete(int _count) {
        // The event passes the total found so far, so the value replaces progress instead of
        // adding to it.
        complete = _count;
        Activate();
    }

    public override void OnDestroy() {
        TouchControl.OnFindCountComplete -= OnFindCountComplete;
    }

    public override bool Verify() {
        bool success = (complete >= count);
        if (success)
            TouchControl.OnFindCountComplete -= OnFindCountComplete;
        return success;
    }
}
