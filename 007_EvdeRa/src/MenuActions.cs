using System;
using UnityEngine;

/// <summary>
/// The main menu's buttons and tips.
/// </summary>
public class MenuActions : MonoBehaviour
{
	public static MenuActions instance;
	/// <summary>The message tip shown now; -1 for none.</summary>
	public int shownTip = -1;
	/// <summary>The message of the confirm window shown now; null for none.</summary>
	public string confirmMessage;
	Action onConfirm;

	void Awake()
	{
		instance = this;
	}

	public void ShowMsgTip(int tip, bool show, bool modal)
	{
		shownTip = show ? tip : -1;
	}

	public void Confirm(string message, Action onOK)
	{
		confirmMessage = message;
		onConfirm = onOK;
	}

	/// <summary>The confirm window's OK button.</summary>
	void ConfirmOK()
	{
		confirmMessage = null;
		onConfirm();
	}
}
