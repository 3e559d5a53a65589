/// <summary>
/// Counts completed daily quests toward a target. Start rebuilds the total from every quest's
/// timesCompleted rather than from prefs, then subscribes to quest completion. Each daily
/// completion adds one and calls Activate. Verify compares the total with the target and
/// unsubscribes once it is reached.
/// </summary>
public class AchieveDaily: AchieveOption {
    int count;
    int complete;

    public AchieveDaily(AchieveXml.Daily xml, Achievement achieve) : base(achieve) {
        count = xml.count;
    }

    public override string GetDesc() {
        return T.Achievements("Complete {0} daily quests.", new object[] { count.ToString() });
    }

    public override void SetBar(UIFilledSprite bar, UILabel count) {
        AchievementManager manager = AchievementManager.instance;
        bar.fillAmount = (float)complete / (float)this.count;
        // The label is capped at the target, so 7 of 5 shows "5/5".
        if (complete > this.count) {
            count.text = this.count + "/" + this.count;
        } else
            count.text = complete + "/" + this.count;
    }

    public override void Start() {
        QuestManager manager = QuestManager.instance;
        // Remove-then-add keeps exactly one subscription across repeated Start calls.
        manager.OnQuestComplete -= OnQuestComplete;
        manager.OnQuestComplete += OnQuestComplete;
        // Reset before summing so a second Start does not double the total.
        complete = 0;
        foreach (Quest quest in manager.questsTitle.Values) {
            if (quest.isDaily) {
                complete += quest.timesCompleted;
            }
        }
    }

    void OnQuestComplete(Quest quest) {
        if (quest.isDaily) {
            ++complete;
            Activate();
        }
    }

    public override bool Verify() {
        QuestManager manager = QuestManager.instance;
        bool success = complete >= count;
        if (success)
            manager.OnQuestComplete -= OnQuestComplete;
        return success;
    }
}
