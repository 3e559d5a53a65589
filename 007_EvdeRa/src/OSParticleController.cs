/*
 * Drives one spawned particle. InitParticleSettings must run before Start, because it caches the
 * transform, material and emitter and draws a random size, velocity and lifetime from
 * OSParticleSettings. Start applies the scale, gets the AABBCharacterController, starts the colour
 * animation if asked and schedules destruction after the lifetime. Each frame the particle is
 * translated relative to the emitter and also moved through the controller. It is destroyed as
 * soon as that move reports a collision below.
 */
using UnityEngine;
using System.Collections;

public class OSParticleController : MonoBehaviour {
	private Transform _transform;
	private Camera mainCamera;
	private Transform emitter;
	private Vector3 particleSize;
	private Vector3 particleDir;
	private float particleLife;
	private bool animateColor = false;
	private Color[] animationColor;
	private float angularVelocity;
	private bool billboard = true;
	private Material _material;
	
	private AABBCharacterController controller;
	float myAngular;
	
	
	// Use this for initialization
	void Start () {
		_transform.localScale = particleSize;
		controller = this.GetComponent<AABBCharacterController> ();
		if(animateColor){
			StartCoroutine(InitiateAnimation());
		}
		// The delayed Destroy removes the particle after particleLife seconds even if it never
		// lands.
		Destroy(_transform.gameObject, particleLife);
	}
	
	// Update is called once per frame
	void Update () {
		// Translate with emitter as relativeTo reads particleDir in the emitter's local axes.
		_transform.Translate(particleDir * Time.deltaTime, emitter);
		myAngular += angularVelocity*Time.deltaTime;
		CollisionFlags collisionFlags = controller.Move(particleDir * Time.deltaTime);
		if((collisionFlags & CollisionFlags.CollidedBelow) != 0){
			Destroy(this.gameObject);
		}
	}
	
	IEnumerator InitiateAnimation(){
		// Splits the lifetime evenly across the colours: life 2 with five colours gives 0.4 s
		// each. Each colour but the last blends toward the next one, and the last is held.
		float timeStep = particleLife/animationColor.Length;
		for(int i = 0; i < animationColor.Length; i++){
			if(i < (animationColor.Length - 1)){
				float thisStep = 0;
				while(thisStep < timeStep){
					// Sets both _TintColor and the main colour, so the tint shows on whichever
					// property the shader reads.
					_material.SetColor("_TintColor", Color.Lerp (animationColor[i], animationColor[i+1], thisStep/timeStep));
					_material.color = Color.Lerp (animationColor[i], animationColor[i+1], thisStep/timeStep);
					thisStep += Time.deltaTime;
					yield return null;
				}
			}else{
				yield return new WaitForSeconds(timeStep);
			}
		}
	}
	
	public void InitParticleSettings (OSParticleSettings particleSettings, Transform _emitter){
		emitter = _emitter;
		// Reading renderer.material makes a material for this object, so colour changes affect
		// only this particle.
		_material = renderer.material;
		_transform = transform;
		mainCamera = Camera.main;
		particleSize = _transform.localScale;
		// The random factor scales the prefab's own localScale.
		float percentSize = Random.Range(particleSettings.particleMinSize, particleSettings.particleMaxSize);
		particleSize *= percentSize;
		Vector3 rndVelocity = particleSettings.rndVelocity;
		Vector3 locVelocity = particleSettings.localVelocity;
		// Each axis is uniform in localVelocity ± rndVelocity; local y 2 with rnd y 1 gives a
		// value from 1 to 3.
		particleDir.x = Random.Range(-rndVelocity.x+locVelocity.x, rndVelocity.x+locVelocity.x);
		particleDir.y = Random.Range(-rndVelocity.y+locVelocity.y, rndVelocity.y+locVelocity.y);
		particleDir.z = Random.Range(-rndVelocity.z+locVelocity.z, rndVelocity.z+locVelocity.z);
		particleLife = Random.Range(particleSettings.lifeMin, particleSettings.lifeMax);
		animateColor = particleSettings.animateColor;
		animationColor = particleSettings.animationColor;
		billboard = particleSettings.billboard;
		angularVelocity = particleSettings.angularVelocity;
		
		gameObject.hideFlags = HideFlags.HideInHierarchy;
	}
}
/// <summary>
/// Spawn settings: min/max pairs are ranges drawn per particle, and velocities are emitter-local
/// units per second.
/// </summary>
[System.Serializable]
public class OSParticleSettings{
	public float lifeMin = 2, lifeMax = 2;
	public float particleMinSize = 1, particleMaxSize = 1;
	public Vector3 localVelocity;
	public Vector3 rndVelocity;
	public bool animateColor;
	public Color[] animationColor = new Color[5];
	public bool billboard = true;
	public float angularVelocity = 0;
}
