// Stand-in for NGUI's UIButtonMessage: on its trigger, sends functionName to the target (itself when none).
using UnityEngine;

/// <summary>
/// Relays the chosen pointer event as a call to functionName on target, or on its own object when
/// target is unset.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
    public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;

    void OnHover(bool isOver)
    {
        if (enabled && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))) Send();
    }

    void OnPress(bool isPressed)
    {
        if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
    }

    void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }

    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

    void Send()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        if (target == null) target = gameObject;
        target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}
