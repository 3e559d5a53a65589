/*
 * When NGUI sends this object a click and NGUI sound is not muted, plays the audio on the object
 * tagged DoorSound, which is looked up once in Start.
 */
using UnityEngine;

public class DoorsSound : MonoBehaviour
{
	private GameSettings settings;
	private GameObject sound;
	private void Start()
	{
		sound = GameObject.FindGameObjectWithTag("DoorSound");
	}
	
	private void OnClick()
	{
		if (!NGUITools.mute)
		{
			sound.audio.Play();
		}
	}
}
