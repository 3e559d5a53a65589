using UnityEngine;

/// <summary>
/// The loading bar shown while a level loads: its percent label and its slider.
/// </summary>
public class LoadWithProgress : MonoBehaviour
{
	public UILabel lable;
	public UISlider slider;
}
