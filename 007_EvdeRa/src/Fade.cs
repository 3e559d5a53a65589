using UnityEngine;

/// <summary>
/// A full-screen fade: to color in fadeIn seconds, held for stay, back in fadeOut; the shown
/// object (prefab, e.g. the sleep screen) lives as long as the fade.
/// </summary>
public class Fade : MonoBehaviour
{
	public Color color;
	float fadeIn, stay, fadeOut, timer;

	public static void DoFade(Color color, float fadeIn, float stay, float fadeOut, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)Instantiate(prefab) : new GameObject("Fade");
		Fade fade = go.AddComponent<Fade>();
		fade.color = color;
		fade.color.a = 0f;
		fade.fadeIn = fadeIn;
		fade.stay = stay;
		fade.fadeOut = fadeOut;
	}

	void Update()
	{
		timer += Time.deltaTime;
		if (timer < fadeIn)
			color.a = timer / fadeIn;
		else if (timer < fadeIn + stay)
			color.a = 1f;
		else if (timer < fadeIn + stay + fadeOut)
			color.a = 1f - (timer - fadeIn - stay) / fadeOut;
		else
			Destroy(gameObject);
	}
}
