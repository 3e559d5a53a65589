/*
 * Loops on this object's AudioSource: it waits 5 seconds, plays a random clip from sounds unless
 * NGUI is muted, then waits a random time between soundsLengthFrom and soundsLengthTo. With the
 * defaults, starts are 25 to 55 seconds apart.
 */
using System.Collections;
using UnityEngine;

public class MobsSoundController : MonoBehaviour
{
	public AudioClip[] sounds;
	public float soundsLengthFrom = 20.0f;
	public float soundsLengthTo = 50.0f;
    
	private void Start()
	{
		StartCoroutine(this.Play());
	}
    
	private IEnumerator Play()
	{
		while (true)
		{
			yield return new WaitForSeconds(5);
			if (!NGUITools.mute)
			{
				// The integer Random.Range excludes its maximum, so every index is valid, but
				// sounds must not be empty.
				audio.clip = sounds[Random.Range(0, sounds.Length)];
				audio.Play();
			}
			yield return new WaitForSeconds(Random.Range(this.soundsLengthFrom, this.soundsLengthTo));
		}
	}
}
