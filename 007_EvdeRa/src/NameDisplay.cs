/*
 * Shows the prefixed nickname in this object's UILabel, its Text, or both. It updates on Start, on
 * enable and when the nickname changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class NameDisplay : MonoBehaviour {
    private UILabel label;
    private Text text;

    void Start () {
        label = GetComponent<UILabel>();
        text = GetComponent<Text>();
        UpdateDisplay();

        LDUtil.NickNameChanged += UpdateDisplay;
    }

    void OnEnable(){
        UpdateDisplay();
    }
	
    public void UpdateDisplay(){
        // An empty nickname clears the display rather than showing the prefix alone.
        var name = LDUtil.UserName.Equals( string.Empty )? string.Empty : "昵称:" + LDUtil.UserName;
        if(label){
            label.text = name;
        }

        if(text){
            text.text = name;
        }
    }
}
