using UnityEngine;
using System.Collections;

/// <summary>
/// The black of the death screen (tagged "Fade"); FadeBack clears it over the given seconds.
/// </summary>
public class FadeDie : MonoBehaviour
{
	public float alpha = 1f;

	public void FadeBack(float seconds)
	{
		StartCoroutine(Clear(seconds));
	}

	IEnumerator Clear(float seconds)
	{
		for (float t = 0f; t < seconds; t += Time.deltaTime)
		{
			alpha = 1f - t / seconds;
			yield return null;
		}
		alpha = 0f;
	}
}
