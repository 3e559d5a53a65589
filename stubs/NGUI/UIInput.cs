// Stand-in for NGUI's UIInput: a text field; its label shows what was typed.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    [SerializeField] string mText = "";

    void Awake() { if (label == null) label = GetComponentInChildren<UILabel>(); }

    /// <summary>The typed text (what a test types goes here); the label shows it.</summary>
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; if (label != null) label.text = mText; }
    }

    /// <summary>Whether the field has the input focus.</summary>
    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value) UICamera.selectedObject = gameObject;
            else if (selected) UICamera.selectedObject = null;
        }
    }
}
