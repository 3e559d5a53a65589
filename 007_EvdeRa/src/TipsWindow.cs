/*
 * Drives one shared prompt window. A caller passes texts and callbacks. The window shows one
 * button when no cancel callback is given and two otherwise. Pressing either button hides the
 * window and then runs the stored callback. ShowWindowCount tracks windows opened minus windows
 * hidden and never drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TipsWindow : MonoBehaviour 
{
    [SerializeField]
    private GameObject window;
    [SerializeField]
    private GameObject singleButton;
    [SerializeField]
    private GameObject doubleButton;

    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Text desText;

    [SerializeField]
    private Text confirmText;
    [SerializeField]
    private Text cancelText;

    private static int showWindowCount = 0;
    public static int ShowWindowCount
    {
        get { return showWindowCount; }
        set 
        {
            // The count is clamped at zero, so a hide without a matching show (0 minus 1) leaves
            // 0.
            if (value <= 0)
                showWindowCount = 0;
            else
                showWindowCount = value;
        }
    }
    private event System.Action CancelAction;
    private event System.Action ConfirmAction;

    private static TipsWindow instance;

    public static TipsWindow Instance
    {
        get { return instance; }
    }

    void Start()
    {
        instance = this;
        ShowWindowCount = 0;
    }
    int defaultCount = 0;
    private void HideWindow()
    {
        window.SetActive(false);
        ShowWindowCount--;
    }

    /// <summary>
    /// Cancel hides the window before running the cancel action; a cancel action that is HideWindow
    /// itself is not run again.
    /// </summary>
    public void Cancel()
    {
        HideWindow();
        // Delegate equality compares target and method, so the HideWindow stored by the
        // two-callback overload is recognised and the count is not decremented a second time.
        if (CancelAction != null && CancelAction != (System.Action)HideWindow)
            CancelAction();
    }

    public void Confirm()
    {
        HideWindow();
        if (ConfirmAction != null)
            ConfirmAction();
    }

    public void ShowTipsWindow(string title, string des, string confirm, string cancel
        , System.Action confirmAction, System.Action cancelAction = null)
    {
        ShowWindowCount++;


        window.SetActive(true);

        titleText.text = title;
        desText.text = des;
        confirmText.text = confirm;
        cancelText.text = cancel;

        // Assigning replaces the callbacks left from the previous prompt rather than adding to
        // them.
        ConfirmAction = confirmAction;
        CancelAction = cancelAction;

        if (cancelAction == null)
        {
            singleButton.SetActive(true);
            doubleButton.SetActive(false);
        }
        else
        {
            singleButton.SetActive(false);
            doubleButton.SetActive(true);
        }
    }

    public void ShowTipsWindow(string title, string des
        , System.Action confirmAction, System.Action cancelAction)
    {

        // A null cancel here still gets the two-button layout, unlike the three-argument overload,
        // because HideWindow is passed on as the cancel action.
        if (cancelAction == null)
            cancelAction = HideWindow;


        ShowTipsWindow(title, des, "确认", "取消", confirmAction, cancelAction);
    }

    public void ShowTipsWindow(string title, string des, System.Action confirmAction)
    {
        // Passing null selects the single-button layout, though the default cancel text is still
        // assigned.
        ShowTipsWindow(title, des, "确认", "取消", confirmAction, null);
    }
}
