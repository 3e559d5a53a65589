// Stand-in for NGUI's UICheckbox: a check box or radio button; tells its receiver when it changes.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public bool startsChecked = true;
    public Transform radioButtonRoot;
    public bool optionCanBeNone = false;

    bool mChecked = true;
    bool mStarted = false;

    /// <summary>Whether it is checked; a radio button is not unchecked by setting false (another one is checked instead).</summary>
    public bool isChecked
    {
        get { return mChecked; }
        set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value); }
    }

    void Start()
    {
        if (eventReceiver == null) eventReceiver = gameObject;
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
    }

    void OnClick()
    {
        if (enabled) isChecked = !isChecked;
    }

    /// <summary>Checks or unchecks it; once started, unchecks the other radio buttons of its root and sends functionName(state) to the receiver.</summary>
    public void Set(bool state)
    {
        if (!mStarted)
        {
            mChecked = state;
            startsChecked = state;
        }
        else if (mChecked != state)
        {
            if (radioButtonRoot != null && state)
                foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
                    if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
            mChecked = state;
            if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
                eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
        }
    }
}
