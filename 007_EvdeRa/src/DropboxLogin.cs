using System;
using UnityEngine;

/// <summary>
/// The cloud account's sign-in panel: tells the cloud lists when the account is linked or unlinked.
/// </summary>
public class DropboxLogin : MonoBehaviour
{
	public event Action LoginEvent;
	public event Action LogoutEvent;
}
