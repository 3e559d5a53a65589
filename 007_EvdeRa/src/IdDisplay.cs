/*
 * Writes the prefixed user ID into this object's UILabel, its Text, or both, on Start and each
 * time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdDisplay : MonoBehaviour {
    private UILabel label;
    private Text text;

    // Use this for initialization
    void Start () {
        label = GetComponent<UILabel> ();
        text = GetComponent<Text>();
        UpdateDisplay();
    }

    void OnEnable(){
        UpdateDisplay();
    }
	
    public void UpdateDisplay(){
        if(label){
            label.text = "尘封号:" + LDUtil.UserID;
        }

        if(text){
            text.text =  "尘封号:" + LDUtil.UserID;
        }
    }
}
