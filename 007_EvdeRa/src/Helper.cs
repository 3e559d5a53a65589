using UnityEngine;

/// <summary>
/// Small helpers for game objects.
/// </summary>
public class Helper
{
	/// <summary>Destroys every child of go (now when immediate, else at the end of the frame).</summary>
	public static void DestroyChildren(GameObject go, bool immediate)
	{
		for (int i = go.transform.childCount - 1; i >= 0; i--)
		{
			GameObject child = go.transform.GetChild(i).gameObject;
			if (immediate) Object.DestroyImmediate(child);
			else Object.Destroy(child);
		}
	}
}
