/*
 * Plays ambient music picked from the biome at this object's voxel position, and switches to a
 * boss clip while boss mode is on. A coroutine started in Start polls every two seconds. When
 * sound is muted it fades the source out and flags a restart. Otherwise it picks a random clip and
 * passes a fade-out/fade-in coroutine to RunFade, which stops any fade still running so that only
 * one at a time changes the shared AudioSource volume. BossNear and NoBoss are the public switches
 * for boss mode, and NoBoss makes the next poll restart the biome music.
 */
using System;
using System.Collections;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;

public class BackgroundSoundController : MonoBehaviour
{
	public TerrainLoader terrain;
	public AudioClip[] bossSounds;

	[Serializable]
	public class SoundSet
	{
		public AudioClip[] backgroundSounds;
	}

	public SoundSet[] biomes;
	/// <summary>
	/// Compared on each poll; a new track starts only when the biome differs from this or
	/// biomeRestart is set.
	/// </summary>
	private Biome previousBiome;
	/// <summary>
	/// Set after muting or after boss music ends, so the current biome's music starts again even
	/// though the biome has not changed.
	/// </summary>
	private bool biomeRestart = false;
	/// <summary>
	/// The fade coroutine currently running, kept so RunFade can stop it before starting the next.
	/// </summary>
	private IEnumerator fadeRoutine;

	public AudioSource backgroundSoundsSource;

    bool bossNear = false;
	bool bossMusicPlaying = false;
    public float maxBackgroundVolume=.2f;
	public float fadeSpeed = .1f;
	
	void Start()
	{
		StartCoroutine(this.SoundUpdate());
	}

	private IEnumerator SoundUpdate()
	{
		while (true)
		{
			yield return new WaitForSeconds(2.0f);
			if (!NGUITools.mute && !GameSettings.backSoundsMute)
			{
				if (!this.bossNear)
				{
					Vector3i voxel = Vector3i.Floor(gameObject.transform.position);

					int yadj;

					SurfaceProperties area = this.terrain.world.GetEnvironment(voxel, out yadj);
					Block block = this.terrain.world[voxel];

					Biome biome = area.biome;

					// Cave override: the height is taken relative to yadj, and the position must
					// be more than 10 below the surface height and above the area depth. Example:
					// height 64, depth 20, yadj 0, Y 40 gives 40 < 54 and 40 > 20, so Cave.
					if(voxel.Y - yadj < area.height - 10 && voxel.Y - yadj > area.depth)
						biome = Biome.Cave;


					if(this.previousBiome != biome || this.biomeRestart)
					{
						// The biome's byte value indexes biomes, so the array needs an entry for
						// every biome value that can occur, Cave included.
						SoundSet set = this.biomes[(byte)biome];
						this.previousBiome = biome;
						this.biomeRestart = false;

						if(set.backgroundSounds.Length > 0)
						{
							this.RunFade(this.StartPlayer(set.backgroundSounds[UnityEngine.Random.Range(0, set.backgroundSounds.Length)]));
						}
						else
						{
							UnityEngine.Debug.Log("No sound for this biome");
						}
					}
        }
				else if (this.bossSounds.Length > 0 && !this.bossMusicPlaying)
				{
					// Started only once per boss encounter; bossMusicPlaying stops each poll from
					// restarting it until NoBoss clears the flag.
					this.RunFade(this.StartPlayer(this.bossSounds[UnityEngine.Random.Range(0, this.bossSounds.Length)]));
					this.bossMusicPlaying = true;
				}
        
			} else {
				// Turn off sound.
				this.biomeRestart = true;
				this.RunFade(this.StopPlayer());
			}
		}
	}
    
	private IEnumerator StartPlayer(AudioClip clip)
	{
		#region STOP
		// Fades down at fadeSpeed per second. From 0.2 at 0.1 per second this takes about two
		// seconds.
		while (this.backgroundSoundsSource.volume > 0.01f)
		{
			this.backgroundSoundsSource.volume -= Time.deltaTime * this.fadeSpeed;
			yield return new WaitForEndOfFrame();
		}
		this.backgroundSoundsSource.Stop();
		#endregion

		#region PLAY

		yield return new WaitForEndOfFrame();

		this.backgroundSoundsSource.clip = clip;
		this.backgroundSoundsSource.Play();

		// Fades up until the level reaches maxBackgroundVolume, and may pass it by at most one
		// frame's step.
		while (this.backgroundSoundsSource.volume < this.maxBackgroundVolume)
		{
			this.backgroundSoundsSource.volume += Time.deltaTime * this.fadeSpeed;
			yield return new WaitForEndOfFrame();
		}

		#endregion

		yield return new WaitForEndOfFrame();
	}

	private IEnumerator StopPlayer()
	{
		while (this.backgroundSoundsSource.volume > 0.01f)
		{
			// Uses a fixed rate of 0.1 per second here, not fadeSpeed.
			this.backgroundSoundsSource.volume -= Time.deltaTime * 0.1f;
			yield return new WaitForEndOfFrame();
		}
		this.backgroundSoundsSource.Stop();
		yield return new WaitForEndOfFrame();
	}

	private void RunFade(IEnumerator routine)
	{
		if (this.fadeRoutine != null)
		{
			// A replaced fade stops wherever it is, and the new one carries on from the current
			// volume.
			StopCoroutine(this.fadeRoutine);
		}
		this.fadeRoutine = routine;
		StartCoroutine(routine);
	}

	public void BossNear()
	{
		this.bossNear = true;
	}

	public void NoBoss()
	{
		// Fades out only if boss music was actually started.
		if (this.bossMusicPlaying)
		{
			this.RunFade(this.StopPlayer());
		}

        this.bossNear = false;
		this.bossMusicPlaying = false;
		this.biomeRestart = true;
	}
}
