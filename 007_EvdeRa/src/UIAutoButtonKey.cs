using UnityEngine;

/// <summary>
/// Moves the key (controller) focus between buttons: the buttons above, below, left and right of this one.
/// </summary>
public class UIAutoButtonKey : MonoBehaviour
{
	/// <summary>The button that has the focus.</summary>
	public static UIAutoButtonKey currentDefault;
	public UIAutoButtonKey upTarget, downTarget, leftTarget, rightTarget;
	/// <summary>Takes the focus when it starts.</summary>
	public bool defaultSelected;

	void Start()
	{
		if (defaultSelected) Select();
	}

	/// <summary>Gives this button the focus.</summary>
	public void Select()
	{
		currentDefault = this;
		UICamera.selectedObject = gameObject;
	}
}
