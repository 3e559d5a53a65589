using UnityEngine;

/// <summary>
/// On a radio button: when its check box is checked, sends functionName(value) to the receiver.
/// </summary>
public class UIRadioEvent : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;
	public string value;

	void OnActivate(bool isChecked)
	{
		if (isChecked) eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}
