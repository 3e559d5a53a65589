/*
 * Fades a screen overlay up to a colour, loads a level asynchronously behind it, then fades back
 * and removes itself. FadeAndLoadLevel builds the overlay object and starts DoFade on it, and
 * DoFade owns that object until it destroys it.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades the screen to a colour, loads a level behind it (showing the progress bar), then fades back.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
	public static void FadeAndLoadLevel(string level, Color color, float fadeLength, float fadeBackLength, GameObject progressBar)
	{
		GameObject fade = new GameObject("LevelLoadFade");
		fade.AddComponent<GUITexture>().color = new Color(color.r, color.g, color.b, 0f);
		// Without this, the level load would destroy the overlay and stop the coroutine partway.
		DontDestroyOnLoad(fade);
		LevelLoadFade fader = fade.AddComponent<LevelLoadFade>();
		fader.StartCoroutine(fader.DoFade(level, fadeLength, fadeBackLength, progressBar));
	}

	IEnumerator DoFade(string level, float fadeLength, float fadeBackLength, GameObject progressBar)
	{
		GUITexture overlay = GetComponent<GUITexture>();
		Color color = overlay.color;
		for (float time = 0f; time < fadeLength; time += Time.deltaTime)
		{
			color.a = Mathf.InverseLerp(0f, fadeLength, time);
			overlay.color = color;
			yield return null;
		}
		// The loop stops before time reaches fadeLength, so full opacity is set here.
		color.a = 1f;
		overlay.color = color;
		if (progressBar != null) progressBar.SetActive(true);
		yield return Application.LoadLevelAsync(level);
		for (float time = 0f; time < fadeBackLength; time += Time.deltaTime)
		{
			// The bounds are reversed, so alpha falls from 1 to 0. With fadeBackLength 2, time 0.5
			// gives 0.75.
			color.a = Mathf.InverseLerp(fadeBackLength, 0f, time);
			overlay.color = color;
			yield return null;
		}
		Destroy(gameObject);
	}
}
