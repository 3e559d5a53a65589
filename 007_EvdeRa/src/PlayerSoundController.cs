/*
 * Plays the player's sounds: footsteps chosen by the surface under the feet, a climbing step, an
 * occasional jump sound, and water splash and underwater sounds. Every playback checks
 * NGUITools.mute first. Footsteps are not timed here; Update installs a closure as cameraEffect's
 * BobStepCallback, so each step happens when the camera bob calls it. The water and jump handlers
 * start and stop audio on the given sources.
 */
using UnityEngine;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using Syravia.MathLib;

public class PlayerSoundController : MonoBehaviour
{
    public TerrainLoader terrain;
    public CharacterMotor motor;
    public CameraEffect cameraEffect;
    public WalkSounds walkSounds;
    public AudioClip jumpSound;
    public AudioSource walkSoundsSource;
    public GameObject waterSoundsSource;
    public GameObject waterSplashSoundSource; 
    private GameObject player;
    public float audioStepLength = 0.3f;

    /// <summary>
    /// Serializable so the clip arrays can be filled in the inspector. Each array is a pool from
    /// which one clip is picked at random per step, and an empty array leaves that surface silent.
    /// </summary>
    [System.Serializable]
    public class WalkSounds
    {
        public AudioClip[] grassStep;
        public AudioClip[] dirtStep;
        public AudioClip[] stoneStep;
        public AudioClip[] sandStep;
        public AudioClip[] woodStep;
		public AudioClip[] snowStep;
		public AudioClip[] glassStep;
		public AudioClip[] iceStep;
		public AudioClip[] ironStep;
		public AudioClip[] climbStep;
    }

    void Awake()
    {
        player = gameObject;
    }
    
    void Update()
    {
        // The callback is replaced every frame rather than added to. The closure reads
        // terrain.world and the player position when it runs, so it follows a reloaded world and
        // the current position.
        cameraEffect.BobStepCallback = () => {
            Syravia.Terrain.chunk.IWorld world = terrain.world;
            Vector3 pos = player.transform.position;
            // Flooring turns the position into a voxel; y - 1 is the voxel under the one the pivot
            // is in. For example, y 3.2 gives y = 3 and checks block row 2.
            int x = Mathf.FloorToInt(pos.x);
            int y = Mathf.FloorToInt(pos.y);
            int z = Mathf.FloorToInt(pos.z);
            BlockType block = world[x, y - 1, z].type;
		    // Surface steps need the player to be grounded on a solid or diggable block. A
		    // digSound with no matching branch, or one whose clip array is empty, plays nothing.
		    if ( !NGUITools.mute && motor.grounded && (block.solid || block.diggable  ) )
		    {
		        if (block.digSound == BlockType.DigSound.Grass && walkSounds.grassStep.Length > 0 )
		        {// grass?
		            // Integer Random.Range excludes its upper bound, so the index runs from 0 to
		            // Length - 1.
		            walkSoundsSource.PlayOneShot(walkSounds.grassStep[UnityEngine.Random.Range(0, walkSounds.grassStep.Length)]);
		        }
		        else if (block.digSound == BlockType.DigSound.Dirt && walkSounds.dirtStep.Length > 0)
		        {// dirt
		            walkSoundsSource.PlayOneShot(walkSounds.dirtStep[UnityEngine.Random.Range(0, walkSounds.dirtStep.Length)]);
		        }
		        else if (block.digSound == BlockType.DigSound.Stone && walkSounds.stoneStep.Length > 0)
		        {// stone
		            walkSoundsSource.PlayOneShot(walkSounds.stoneStep[UnityEngine.Random.Range(0, walkSounds.stoneStep.Length)]);
		        }
		        else if (block.digSound == BlockType.DigSound.Sand && walkSounds.sandStep.Length > 0)
		        {// sand
		            walkSoundsSource.PlayOneShot(walkSounds.sandStep[UnityEngine.Random.Range(0, walkSounds.sandStep.Length)]);
		        }
		        else if (block.digSound == BlockType.DigSound.Wood && walkSounds.woodStep.Length > 0)
		        {// wood
		            walkSoundsSource.PlayOneShot(walkSounds.woodStep[UnityEngine.Random.Range(0, walkSounds.woodStep.Length)]);
		        }
				else if (block.digSound == BlockType.DigSound.Snow && walkSounds.snowStep.Length > 0)
				{// snow
					walkSoundsSource.PlayOneShot(walkSounds.snowStep[UnityEngine.Random.Range(0, walkSounds.snowStep.Length)]);
				}
				else if (block.digSound == BlockType.DigSound.Glass && walkSounds.glassStep.Length > 0)
				{// glass
					walkSoundsSource.PlayOneShot(walkSounds.glassStep[UnityEngine.Random.Range(0, walkSounds.glassStep.Length)]);
				}
				else if (block.digSound == BlockType.DigSound.Ice && walkSounds.iceStep.Length > 0)
				{// ice
					walkSoundsSource.PlayOneShot(walkSounds.iceStep[UnityEngine.Random.Range(0, walkSounds.iceStep.Length)]);
				}
				else if (block.digSound == BlockType.DigSound.Iron && walkSounds.ironStep.Length > 0)
				{// iron
					walkSoundsSource.PlayOneShot(walkSounds.ironStep[UnityEngine.Random.Range(0, walkSounds.ironStep.Length)]);
				}
			}
			else if (!NGUITools.mute && !motor.grounded && motor.climb.climb && walkSounds.climbStep.Length > 0)
			{
				// climb
				walkSoundsSource.PlayOneShot(walkSounds.climbStep[UnityEngine.Random.Range(0, walkSounds.climbStep.Length)]);
			}
        };
    }

    void OnEnterWater() {
		// The splash is skipped while the underwater sound is still playing.
		if (!NGUITools.mute && !waterSoundsSource.audio.isPlaying){
			waterSplashSoundSource.audio.Play();
		}
	}

    void OnLeaveWater() {
        // Leaving the water silences both the underwater sound and any splash in progress.
        waterSoundsSource.audio.Stop();
        waterSplashSoundSource.audio.Stop();
    }

    void OnWaterSurface() {
        // Only the underwater sound stops on surfacing; a splash that is playing continues.
        waterSoundsSource.audio.Stop();
    }

    void OnWaterDive() {
    	if(!NGUITools.mute){
    		waterSoundsSource.audio.Play();
    	}
    }

    void OnJumped()
    {
        // Integer Range(0, 5) yields 0 to 4. Besides that chance, the jump sound also waits until
        // neither the walk source nor the underwater source is playing.
        int rand = UnityEngine.Random.Range(0, 5);
	    if(!NGUITools.mute && !walkSoundsSource.audio.isPlaying && !waterSoundsSource.audio.isPlaying && rand == 0)
	    {// We want a 1/5 chance to trigger the jumping sound
	        // Play uses the source's own clip, unlike the PlayOneShot footsteps, so the jump clip
	        // has to be assigned first.
	        walkSoundsSource.audio.clip = jumpSound;
	        walkSoundsSource.audio.Play();
	    }
    }
}
