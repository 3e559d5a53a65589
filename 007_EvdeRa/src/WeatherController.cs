/*
 * Drives rain, snow, sand and leaf particles, their looping sound, thunder and sky clouds from a
 * slowly drifting humidity and wind. While enabled, a pausable loop runs every updateFrequency
 * seconds. CalculateWeather moves humidity and wind between random targets, then the biome at the
 * player's voxel picks which effect to grow and which to fade. Weather shows only when humidity
 * reaches weatherThreshold and the player is not under cover, submerged or below maxDepth. Fading
 * sets emission to zero and waits for live particles to die; disabling stops everything at once.
 */
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using UnityEngine;
using System.Collections;

public class WeatherController : MonoBehaviour {

	/// <summary>
	/// One humidity and wind target per 120 seconds of game time.
	/// </summary>
	private const float timeFreq = 1.0f / 120.0f;

	public float humidity;

	public bool dynamicWeather = true;

	public float updateFrequency = 2.0f;// Update every x seconds

	public float weatherThreshold = 0.65f;// weather is visible only when humidity >= this

	public float thunderThreshold = 0.8f;

	public WeatherEffect rain;
	
	public WeatherEffect snow;
	
	public WeatherEffect sand;
	
	public Leafs leafs;
	
	public GameObject weatherSoundSource;
	
	public Transform player;

	public CharacterMotor motor;
	
	public Material skyMaterial;

	private float prevTime = -100000.0f;

	private float prevValue;

	private float nextValue;

	public TerrainLoader terrainLoader;

	private DayTimeManager manager;

	private Thunder thunder;

	private int caveHeight = 20;

	private int maxDepth = -20;

	private float particlesPercent;

	/// <summary>
	/// Public static flag set each tick to whether weather is showing.
	/// </summary>
	public static bool isWeather = false;

	private Vector3 wind;

	private Vector3 prevWind;

	private Vector3 nextWind;

	[System.Serializable]
	public class WeatherLOD
	{
		public float maxParticles;
	}

	private static int MAX_LOD = 3;

	[System.Serializable]
	public class WeatherEffect
	{
		public GameObject effect;//Prefab for this weather effect
		public AudioClip sound;//Looping sample for this weather effect
		public float maxParticles = 500.0f;//Max amount of particles for this weather effect
		public float maxVolume = 1.0f;//Max sound volume for this weather effect
		public float windStrength = 8.0f;//Determines influence of wind velocity
		
		[SerializeField] private WeatherLOD[] weatherLOD = new WeatherLOD[MAX_LOD]; 

		public void Stop()
		{
			if (effect != null)
			{
				effect.SetActive(false);
			}
		}

		public void SetLOD(int lod)
		{
			// lod must be a valid index into weatherLOD, three entries by default. The
			// controller's SetLOD only filters out negatives.
			WeatherLOD setting = weatherLOD [lod];
			this.maxParticles = setting.maxParticles;
		}

		public void Update(WeatherController weather, float maxParticles)
		{
			weather.UpdateEffect(this,sound,maxVolume,maxParticles,windStrength);
		}

		public void Update(WeatherController weather)
		{
			Update(weather, maxParticles);
		}

		public void Pause(bool value)
		{
			ParticleEmitter emitter = effect.GetComponent("EllipsoidParticleEmitter").particleEmitter;
			emitter.enabled = !value;
		}

		public void FadeOut(WeatherController weather)
		{
			// A zero target lets UpdateEffect deactivate the effect once its particles have died
			// out.
			Update(weather,0);
		}

	}

	[System.Serializable]
	public class Leafs
	{
		public GameObject[] leafsEffect;//Leafs prefab
		public float maxLeafsParticles = 20.0f;

		public void Stop()
		{
			if (leafsEffect.Length > 0)
			{
				foreach (var item in leafsEffect)
				{
					item.SetActive(false);
				}

			}
		}

		public void Pause(bool value)
		{
			if (leafsEffect.Length > 0)
			{
				foreach (var item in leafsEffect)
				{
					item.GetComponent<ParticleEmitter>().enabled = !value;
				}
				
			}
		}
	}

	public void SetLOD(int lod)
	{
		if (lod >= 0)
		{
			rain.SetLOD (lod);
			snow.SetLOD (lod);
			sand.SetLOD (lod);
		}
	}

	void Awake () {

		if(player == null) player = GameObject.FindGameObjectWithTag("Player").transform;
		manager = gameObject.GetComponent<DayTimeManager>();
		thunder = gameObject.GetComponent<Thunder>();

	}

	void OnEnable () {
		StartCoroutine ("_StartWeather");
	}

	void OnDisable () {
		EndWeather ();
	}

	IEnumerator _StartWeather () {
		while (true) {
			// Waited first, so the first update comes one interval after enabling.
			yield return StartCoroutine(Helper.WaitForSecondsWithPause(updateFrequency));

			// Disable weather in creative mode.
			if(TerrainLoader.Mode != WorldMode.Creative && dynamicWeather)
				CalculateWeather();

			Vector3i voxel = Vector3i.Floor(player.transform.position);

			// More humidity lowers _CloudMin: humidity 0.7 sets 0.3.
			skyMaterial.SetFloat("_CloudMin",1.0f - humidity);
			
			int yadj;
			
			var area = terrainLoader.world.GetEnvironment(voxel,out yadj);
			
			if (humidity >=weatherThreshold && !InCave() && !IsSubmerged() && !IsUnderwaterlevel()) {
				isWeather = true;
				
				// Squared ramp above the threshold: humidity 0.825 gives 0.5, then 0.25; humidity
				// 1 gives 1.
				particlesPercent = Mathf.InverseLerp(weatherThreshold,1.0f,humidity);
				particlesPercent *= particlesPercent;
				
				switch (area.biome) {
								// Forests and jungle get rain with leaves, desert biomes sand,
								// tundra biomes snow, and any other biome rain without leaves; the
								// remaining effects fade.
								case Biome.OakForest: case Biome.PlainsForest: case Biome.Jungle:
									rain.Update(this);
									snow.FadeOut(this);
									sand.FadeOut(this);
									UpdateLeafs(this.leafs.maxLeafsParticles);
									break; 
						case Biome.Desert: 
						case Biome.DesertMountain:
						case Biome.OrkTown:	
							rain.FadeOut (this);
							snow.FadeOut (this);
							StopLeafs ();
							sand.Update (this);
							break; 
						case Biome.Thundra:
						case Biome.EskimoTown: 
							sand.FadeOut (this);
							rain.FadeOut (this);
							StopLeafs ();
							snow.Update (this);
							break;
						default: 
							sand.FadeOut (this);
							snow.FadeOut (this);
							StopLeafs ();
							rain.Update (this);
							break;
				}

				if(thunder != null) {
					// Thunder runs only while weather shows and humidity is at least
					// thunderThreshold.
					if (humidity >= thunderThreshold) {
						thunder.enabled = true;
					}
					else {
						thunder.enabled = false;
					}
				}

			}
			else
			{
				isWeather = false;
				StopWeather ();
			}
	
			// Muting is checked every tick and stops the sound even while an effect plays.
			if(NGUITools.mute) weatherSoundSource.audio.Stop();
		}
	}

	bool IsUnderwaterlevel()
	{
		if (player.position.y < maxDepth)
		{
			return true;
		}
		
		return false;
	}

	bool IsSubmerged()
	{
		if (motor != null)
		{
			return motor.swimming.headUnderwater;			
		}
		return false;
	}

	// Is the player under cover or below the depth limit
	public bool InCave()
	{
		// Without a terrain loader or world, it reports no cover and skips the altitude check too.
		if (terrainLoader == null) return false;
		var world = terrainLoader.getWorld ();
		if (world == null) return false;
		
		var x = Mathf.FloorToInt (player.position.x);
		var y = Mathf.FloorToInt (player.position.y);
		var z = Mathf.FloorToInt (player.position.z);
		
		// Checks the 19 voxels above the player, h from 1 to caveHeight-1; any solid or liquid one
		// counts as cover.
		for (int h = 1; h < caveHeight; h++) {
			var type = world [x, y + h, z].type;
			if (type.solid || type.liquid) {
				return true;
			}
		}

		if (manager.PlayerAltitude () < maxDepth)
		{
			return true;
		}
		
		return false;
	}

	void UpdateEffect(WeatherEffect weather, AudioClip sound, 
	                  float volume, 
	                  float maxParticles, 
	                  float strength) {
		
		GameObject effect = weather.effect;
		if (effect != null) {

			ParticleEmitter emitter = effect.particleEmitter;
			
			if (effect.activeInHierarchy) {
				// While active, a zero target waits until the emitter has no particles left before
				// deactivating; otherwise only emission is adjusted. Volume and clip are set only
				// while the effect is inactive and given a target.
				if (maxParticles == 0 && emitter.particleCount == 0) {
					weather.Stop ();
					return;
				} else
					UpdateEmitter (emitter, maxParticles * particlesPercent, strength);
			} else if (maxParticles > 0) {

				// Under cover the effect stays inactive, yet the volume is still set.
				if(!InCave()) {
					UpdateEmitter (emitter, maxParticles * particlesPercent, strength);
					effect.SetActive(true);
				}
				
				weatherSoundSource.audio.volume = volume * particlesPercent;
				
				if (sound != null && !InCave()) {
					weatherSoundSource.audio.clip = sound;
				}

				if(!NGUITools.mute && !weatherSoundSource.audio.isPlaying && !InCave()) {
					weatherSoundSource.audio.Play();
				}
			}
		}
	}
	
	void UpdateEmitter(ParticleEmitter emitter, float emission, float strength) {
		emitter.maxEmission = emission;
		// Equal min and max give a steady rate. Wind moves particles sideways scaled by
		// windStrength, while their vertical velocity is kept.
		emitter.minEmission = emission;
		emitter.worldVelocity = new Vector3(strength * wind.x,emitter.worldVelocity.y,strength * wind.z);

	}
	
	public void UpdateLeafs(float maxParticles) {
		if(this.leafs.leafsEffect != null && this.leafs.leafsEffect.Length > 0 && !InCave()){
			float emission = maxParticles * particlesPercent;
			foreach (var item in this.leafs.leafsEffect) {				 
				ParticleEmitter emitter = item.particleEmitter;
				
				emitter.maxEmission = emission;
				emitter.minEmission = emission;
				
				emitter.worldVelocity = wind;
				item.SetActive(true);
			}
		}
	}
	
	public void StopLeafs() {
		if(this.leafs.leafsEffect != null && this.leafs.leafsEffect.Length > 0){
			foreach (var l in this.leafs.leafsEffect) {
				if(l != null) l.SetActive(false);					
			}
		}
	}
	
	void StopWeather() {

		// Fades the particle effects, whereas EndWeather deactivates them at once.
		rain.FadeOut (this);
		snow.FadeOut (this);
		sand.FadeOut (this);
		StopLeafs();
		
		if(weatherSoundSource != null) weatherSoundSource.audio.Stop();
		if (thunder != null) thunder.enabled = false;
	}

	void EndWeather() {
		// Stopping by name works because the loop was started by the same string.
		StopCoroutine ("_StartWeather");
		rain.Stop();
		snow.Stop();
		sand.Stop();
		StopLeafs();

		if(weatherSoundSource != null) weatherSoundSource.audio.Stop();
		if (thunder != null) thunder.enabled = false;
	}

	// clamp: we need to ensure a min abs value for what we generate
	// so that there's always some noticeable effect from wind
	float GetRandomValue(float clamp = 0.1f) {
		float val = (2.0f * Random.value - 1.0f);
		// Values closer to zero than clamp are pushed to plus or minus clamp: 0.03 gives 0.1,
		// -0.02 gives -0.1.
		return Mathf.Abs(val) >= clamp ? val : Mathf.Sign(val) * clamp;
	}

	void CalculateWeather() {

		float curTime = Time.time;
		// time is the index of the current 120-second period. A new period shifts the old target
		// to prev and draws a new one.
		int time     = (int) (curTime * timeFreq);
		int prevtime = (int) (prevTime * timeFreq);
		
		//Interpolate humidity and wind direction
		if (prevTime < 0) { //If first run, initialize variables  
				nextValue = Random.value;
				nextWind  = new Vector3(GetRandomValue(), 0, GetRandomValue());
		}
		
		// On the first run prevtime is -833, so a fresh pair is drawn right after the
		// initialization above.
		if (time != prevtime) { //Check if update

			prevValue = nextValue;
			nextValue = Random.value;

			prevWind  = nextWind;
			nextWind  = new Vector3(GetRandomValue(), 0, GetRandomValue());
		}
		prevTime = curTime;

		// t is the fraction through the period: at curTime 150, time is 1 and t is 0.25. Near a
		// period's start t is near 0, so humidity starts from the previous target and stays
		// continuous.
		float t  = (curTime * timeFreq - time);
		humidity = Mathf.SmoothStep(prevValue, nextValue, t);
		wind     = new Vector3(Mathf.SmoothStep(prevWind.x, nextWind.x, t), 
		                       0, 
		                       Mathf.SmoothStep(prevWind.z, nextWind.z, t));
	}
}
