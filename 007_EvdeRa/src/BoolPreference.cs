using UnityEngine;

/// <summary>A settings checkbox: its value is kept in PlayerPrefs under the object's name, and handed to GameSettings at start and on each change.</summary>
public class BoolPreference : MonoBehaviour
{
	public UICheckbox checkbox;

	void Start()
	{
		checkbox.isChecked = PlayerPrefs.GetInt(name, checkbox.isChecked ? 1 : 0) == 1;
		GameSettings.instance.SetPreference(name, checkbox.isChecked);
	}

	public void OnCheckboxChange(bool isChecked)
	{
		PlayerPrefs.SetInt(name, isChecked ? 1 : 0);
		GameSettings.instance.SetPreference(name, isChecked);
	}
}
