/*
 * Produces a random name on demand and copies it into every text target found on Start. The
 * targets are this object's UILabel and Text, plus the nearest UIInput and InputField up the
 * hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomNameDisplay : MonoBehaviour {
    private UIInput uiInput;
    private UILabel label;
    private Text text;
    private InputField inputField;
    private DictionaryManager dictionaryManager=new DictionaryManager();
    void Start () {
        uiInput = GetComponentInParent<UIInput>();
        label = GetComponent<UILabel>();
        text = GetComponent<Text>();
        inputField = GetComponentInParent<InputField>();
    }

    /// <summary>
    /// Any target that was not found is skipped, so any mix of targets works.
    /// </summary>
    public void RandomName(){
        
        string name=dictionaryManager.getRandomName ();
        if(label){
            label.text = name;
        }

        if(text){
            text.text = name;
        }

        if(uiInput){
            uiInput.text = name;
        }

        if(inputField){
            inputField.text = name;
        }
    }


}
