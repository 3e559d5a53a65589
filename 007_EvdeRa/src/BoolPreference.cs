using UnityEngine;

/// <summary>A settings checkbox: its value is kept in PlayerPrefs under the object's name, given to the checkbox before it starts, and handed to GameSettings at start and on each change.</summary>
public class BoolPreference : MonoBehaviour
{
	public UICheckbox checkbox;

	void Awake()
	{
		checkbox.isChecked = PlayerPrefs.GetInt(name, checkbox.startsChecked ? 1 : 0) == 1;
	}

	void Start()
	{
		GameSettings.instance.SetPreference(name, checkbox.isChecked);
	}

	public void OnCheckboxChange(bool isChecked)
	{
		PlayerPrefs.SetInt(name, isChecked ? 1 : 0);
		GameSettings.instance.SetPreference(name, isChecked);
	}
}
