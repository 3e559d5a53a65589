using UnityEngine;

/// <summary>The cursor a game controller moves over the UI; it stands on the selected object.</summary>
public class UICustomCursor : MonoBehaviour
{
	public static UICustomCursor current;
	public static GameObject selection;
	/// <summary>Held for play: the player's own input moves the character, not the cursor.</summary>
	public bool Locked = true;

	void Awake()
	{
		current = this;
	}

	public static void SetPosition(GameObject go)
	{
		selection = go;
		if (current != null) current.transform.position = go.transform.position;
	}
}
