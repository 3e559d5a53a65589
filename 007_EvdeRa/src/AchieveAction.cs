/*
 * Base type for effects an achievement runs; AchieveNotify shows its text, localized through
 * T.Achievements, as a brief white notification.
 */
using System.Xml.Serialization;
using UnityEngine;

public abstract class AchieveAction
{
    public abstract void Activate();

    public virtual void OnDestroy() { }
}

public class AchieveNotify : AchieveAction
{
    protected string text;

    public AchieveNotify(AchieveXml.Notify notifyXml)
    {
        text = notifyXml.text;
    }

    public override void Activate()
    {
        Notify.Notification(T.Achievements(text), Color.white, 2f);
    }
}
