/// <summary>
/// Tracks a share count against a target. Start loads "ShareCount" from prefs and subscribes to
/// SharePicture only while below the target. Each event replaces progress with the reported total
/// and calls Activate. The per-day limit in the description is not applied here, so it depends
/// entirely on the count SharePicture sends.
/// </summary>
public class AchieveShare : AchieveOption {
    int count;
    int complete;
    public AchieveShare(AchieveXml.Share xml, Achievement achieve) : base(achieve) {
        count = xml.count;
    }

    public override string GetDesc() {
        return "分享"+count +"次并领取分享奖励"+'\n'+"(只累积每天前两次)";
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        bar.fillAmount = (float)complete / (float)this.count;
        // Past the target the label shows count/count.
        if (complete > this.count) {
            count.text = this.count + "/" + this.count;
        } else
            count.text = complete + "/" + this.count;
    }

    public override void Start() {
        complete = CharPrefs.Current().GetInt("ShareCount", 0);
        SharePicture.OnShareComplete -= OnShareComplete;
        if (complete < count)
            SharePicture.OnShareComplete += OnShareComplete;
    }

    void OnShareComplete(int _count) {
        complete = _count;
        Activate();
    }

    public override void OnDestroy() {
        SharePicture.OnShareComplete -= OnShareComplete;
    }

    public override bool Verify() {
        bool success = (complete >= count);
        if (success)
            SharePicture.OnShareComplete -= OnShareComplete;
        return success;
    }
}
