using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small helpers for game objects, lists and enums.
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

	/// <summary>Puts count random entries of list, in random order, at its front.</summary>
	public static void Shuffle<T>(List<T> list, int count)
	{
		for (int i = 0; i < count; i++)
		{
			int j = Random.Range(i, list.Count);
			T swap = list[i];
			list[i] = list[j];
			list[j] = swap;
		}
	}

	public static T ParseEnum<T>(string value)
	{
		return (T)System.Enum.Parse(typeof(T), value);
	}
}
