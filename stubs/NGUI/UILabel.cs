// Stand-in for NGUI's UILabel (with the game's own OnTextChanged and GetSizeX): holds the text it shows.
using System;
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    public Color effectColor = Color.black;

    /// <summary>Raised when the shown text changes.</summary>
    public event Action OnTextChanged;

    public string text
    {
        get { return mText; }
        set
        {
            value = value ?? "";
            if (mText == value) return;
            mText = value;
            if (OnTextChanged != null) OnTextChanged();
        }
    }

    // No font here: each character is printed one unit (the label's scale) wide and high.
    public override Vector2 relativeSize
    {
        get
        {
            string[] lines = mText.Split('\n');
            int width = 0;
            foreach (string line in lines) width = Math.Max(width, line.Length);
            return new Vector2(width, lines.Length);
        }
    }

    /// <summary>Printed width of the text in pixels (at the label's scale).</summary>
    public float GetSizeX(string text)
    {
        int width = 0;
        foreach (string line in (text ?? "").Split('\n')) width = Math.Max(width, line.Length);
        return width * transform.localScale.x;
    }
}
