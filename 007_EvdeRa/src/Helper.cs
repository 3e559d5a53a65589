using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Small helpers for game objects, lists and enums.
/// </summary>
public class Helper
{
	/// <summary>An empty (air) block, as written where blocks are cleared.</summary>
	public static readonly Syravia.Terrain.chunk.Block NoneBlock = new Syravia.Terrain.chunk.Block(Syravia.Terrain.chunk.BlockTypes.None);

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

	/// <summary>Waits the given seconds of game time: a paused game (timeScale 0) does not count.</summary>
	public static IEnumerator WaitForSecondsWithPause(float seconds)
	{
		for (float waited = 0f; waited < seconds; waited += Time.deltaTime)
			yield return null;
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

	/// <summary>The enum value of that name; ArgumentException when there is none.</summary>
	public static T ParseEnum<T>(string name)
	{
		return (T)System.Enum.Parse(typeof(T), name);
	}
}
