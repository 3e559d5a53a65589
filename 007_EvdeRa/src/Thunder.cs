using UnityEngine;
using System.Collections;

/// <summary>
/// Thunder while enabled (WeatherController enables it above its thunder humidity): one of the
/// sounds at random intervals between minPeriod and maxPeriod seconds.
/// </summary>
public class Thunder : MonoBehaviour
{
	public AudioClip[] sounds = new AudioClip[0];
	public float minPeriod = 5f;
	public float maxPeriod = 20f;

	void OnEnable()
	{
		StartCoroutine(Strike());
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}

	IEnumerator Strike()
	{
		while (true)
		{
			yield return new WaitForSeconds(Random.Range(minPeriod, maxPeriod));
			if (sounds.Length > 0)
				NGUITools.PlaySound(sounds[Random.Range(0, sounds.Length)]);
		}
	}
}
