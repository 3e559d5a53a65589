// Stand-in for NGUI's UIButtonTween: on click shows its target and plays its tweens; here each play ends at once.
using AnimationOrTween;
using UnityEngine;

public class UIButtonTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;

    bool mForward;

    public void OnClick() { if (enabled && trigger == Trigger.OnClick) Play(true); }

    /// <summary>Plays forward or back: enables the target if asked, and disables it after the direction named in disableWhenFinished.</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        if (!go.activeInHierarchy)
        {
            if (ifDisabledOnPlay != EnableCondition.EnableThenPlay) return;
            go.SetActive(true);
        }
        if (playDirection == Direction.Reverse) forward = !forward;
        else if (playDirection == Direction.Toggle) forward = mForward = !mForward;
        if (tweenTarget != null && disableWhenFinished == (forward ? DisableCondition.DisableAfterForward : DisableCondition.DisableAfterReverse)) tweenTarget.SetActive(false);
    }
}

namespace AnimationOrTween
{
    public enum Trigger { OnClick, OnHover, OnPress, OnHoverTrue, OnHoverFalse, OnPressTrue, OnPressFalse, OnActivate, OnActivateTrue, OnActivateFalse, OnDoubleClick, OnSelect }
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
    public enum EnableCondition { DoNothing = 0, EnableThenPlay, IgnoreDisabledState }
    public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }
}
