/*
 * Shows one account name in a label and, when its buttons fire, raises OnClick or OnDelete with
 * the label's current text; with no subscribers nothing is raised.
 */
using UnityEngine;

public class AccountDisplay : MonoBehaviour {
    public delegate void OnClickDelegate(string  str);
    public event OnClickDelegate OnClick;
    public event OnClickDelegate OnDelete;
    public UILabel label;
	void Start () {
	
	}

    public void SetLabel(string str)
    {
        label.text = str;
    }

    public void OnAccountClick()
    {
        if (OnClick != null)
        {
            OnClick(label.text);
        }
        
    }


    public void OnDeleteClick()
    {
        if (OnDelete != null)
        {
            OnDelete(label.text);
        }
    
    }

}
