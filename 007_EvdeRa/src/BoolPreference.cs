using UnityEngine;

/// <summary>A settings checkbox: its value is kept in PlayerPrefs under the object's name and handed to GameSettings.</summary>
public class BoolPreference : MonoBehaviour
{
	public UICheckbox checkbox;

	public void OnCheckboxChange(bool isChecked)
	{
		PlayerPrefs.SetInt(name, isChecked ? 1 : 0);
		GameSettings.instance.SetPreference(name, isChecked);
	}
}
