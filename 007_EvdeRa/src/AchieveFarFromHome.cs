/// <summary>
/// Tracks the horizontal distance from home against a threshold. Start loads the stored
/// "distanceFormHome" value and listens to TouchControl only while short of it. Each event replaces
/// the progress with the reported distance and calls Activate. Verify unsubscribes once the
/// threshold is met.
/// </summary>
public class AchieveFarFromHome : AchieveOption {
    int distance;
    int complete;
    public AchieveFarFromHome(AchieveXml.FarFromHome xml, Achievement achieve) : base(achieve) {
        distance = xml.distance;
    }

    public override string GetDesc() {
        return "离家水平距离" + distance + "米";
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        bar.fillAmount = (float)complete / (float)distance;
        // Past the threshold the label shows distance/distance instead of the larger value.
        if (complete > distance) {
            count.text = distance + "/" + distance;
        } else
            count.text = complete + "/" + distance;
    }

    public override void Start() {
        complete = CharPrefs.Current().GetInt("distanceFormHome", 0);
        TouchControl.OnFarFromHomeComplete -= OnFarFromHomeComplete;
        if (complete < distance)
            TouchControl.OnFarFromHomeComplete += OnFarFromHomeComplete;
    }

    public void OnFarFromHomeComplete(int _distance)
    {
        // This overwrites rather than adds, because the event carries the full current distance.
        complete = _distance;
        Activate();
    }

    public override void OnDestroy() {
        TouchControl.OnFarFromHomeComplete -= OnFarFromHomeComplete;
    }

    public override bool Verify() {
        bool success = complete >= distance;
        if (success)
            TouchControl.OnFarFromHomeComplete -= OnFarFromHomeComplete;
        return success;
    }
}
