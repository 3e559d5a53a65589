/*
 * Shows the user ID in this object's Text. When a nickname is set it appears on its own line above
 * the ID. The text refreshes on enable and whenever either value changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdAndNameDisplay : MonoBehaviour {
    private Text text;

    void Start () {
        text = GetComponent<Text>();
        UpdateDisplay();

        LDUtil.NickNameChanged += UpdateDisplay;
        LDUtil.UserIdChanged += UpdateDisplay;
    }

    void OnEnable(){
        UpdateDisplay();
    }
	
    private void UpdateDisplay(){
        if(text){
            string str = string.IsNullOrEmpty(LDUtil.UserName) ? LDUtil.UserID : LDUtil.UserName + "\n" + LDUtil.UserID;
            text.text = str;
        }
    }
}
