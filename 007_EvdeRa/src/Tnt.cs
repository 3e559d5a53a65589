/*
 * Runtime logic for a placed TNT block. A check coroutine runs once a second after a three-second
 * pause. It arms the countdown and blink coroutines while the cell's type is known, disarms them
 * otherwise, and removes the object once the cell no longer holds TNT. When the countdown
 * finishes, every cell in a sphere is cleared in one batch and beds there are removed. Colliders
 * in range then take damage that falls off with distance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Syravia.MathLib;
using Syravia.Terrain.chunk;

public class Tnt : MonoBehaviour {
	private Transform tr;
	private TerrainLoader terrain;
	private IWorld world;
	private BlockType type;
	
	bool canBlow;
	private bool preparing;
	GameObject sel;
	private MeshRenderer renderer;
	private bool blowed;
	
	public HealthBase user;
	
	public GameObject selection;
	public GameObject[] explotions;
	
	public float explosionRadius = 5f;
	public float explosionDamage = 100f;
	
	public float delay;
	
	InvBaseItem hitItem;

	public void Start() {
		tr = gameObject.transform;
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
		preparing = false;
		
		hitItem = InvDatabase.FindByName("TNT");
		
		StartCoroutine(TntCheck());
	}
	
	IEnumerator<YieldInstruction> TntCheck() {
		yield return new WaitForSeconds(3f);
		while (true) {
			int x = Mathf.FloorToInt(tr.position.x);
			int y = Mathf.FloorToInt(tr.position.y);
			int z = Mathf.FloorToInt(tr.position.z);
			
			if (sel == null && selection != null) {
				sel = (GameObject)Instantiate(selection, new Vector3(x+0.5f, y+0.5f, z+0.5f),
					transform.rotation);
				sel.transform.parent = transform;
				renderer = sel.GetComponent<MeshRenderer>();
			}
			
			type = world[x,y,z].type;
			canBlow = type.name != "Unknown";
			if (canBlow && !preparing) {
				// Coroutines are started by name so that StopCoroutine with the same name can
				// cancel them.
				StartCoroutine("PrepareToBlow");
				StartCoroutine("Bloom");
				preparing = true;
			} else if (!canBlow && preparing) {
				StopCoroutine("PrepareToBlow");
				StopCoroutine("Bloom");
				preparing = false;
			}
			
			// blowed stops this from firing once the explosion has cleared the cell, letting the
			// effects run their three seconds.
			if (type.name != "TNT" && !blowed) { Destroy(gameObject); }
			yield return new WaitForSeconds(1f);
		}
	}
	
	IEnumerator Bloom() {
		while (true) {
			yield return new WaitForSeconds(0.7f);
			renderer.enabled = false;
			yield return new WaitForSeconds(0.7f);
			renderer.enabled = true;
		}
	}
	
	IEnumerator PrepareToBlow() {
		yield return new WaitForSeconds(delay);
		int x = Mathf.FloorToInt(tr.position.x);
		int y = Mathf.FloorToInt(tr.position.y);
		int z = Mathf.FloorToInt(tr.position.z);
		Dictionary<Vector3i, Block> delta = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		int radius = Mathf.FloorToInt(explosionRadius);
		// The test keeps offsets whose squared length is below r² + 2. With radius 5 the limit is
		// 27, so (5,1,0) at 26 is cleared and (5,1,1) at 27 is not.
		int radius2 = radius*radius+2;
		for (int ix = -radius; ix <= radius; ix++) {
		for (int iy = -radius; iy <= radius; iy++) {
		for (int iz = -radius; iz <= radius; iz++) {
			if (new Vector3(ix, iy, iz).sqrMagnitude < radius2) {
				delta.Add(new Vector3i(ix+x, iy+y, iz+z), Helper.NoneBlock);
				if (world[new Vector3i(ix+x, iy+y, iz+z)].type.id == BlockTypes.Bed.id) {
					world.removeBed(new Vector3i(ix+x, iy+y, iz+z));
				}
			}
		}}}
		// All cleared cells go to world.Modify as one dictionary rather than one write per cell.
		world.Modify(delta);
		blowed = true;
		StopCoroutine("Bloom");
		renderer.enabled = false;
		if (explotions.Length > 0 && sel != null) {
			Instantiate(explotions[Random.Range(0, explotions.Length)], new Vector3(x+0.5f, y, z+0.5f),
				transform.rotation);
			if (!NGUITools.mute) { sel.audio.Play(); }
		}
		Hit();
		yield return new WaitForSeconds(3f);
		Destroy(gameObject);
		Debug.Log("TNT blowed up");
	}
	
	void Hit() {
		Vector3 explosionPos = transform.position;
	 	Collider[] cols = Physics.OverlapSphere(explosionPos, explosionRadius);
	 	foreach (Collider col in cols) {
	 		Vector3 closestPos = col.ClosestPointOnBounds(explosionPos);
	 		float dist = Vector3.Distance(closestPos, explosionPos);
	 		
	 		// Damage falls off linearly from the nearest bounds point. At distance 2.5 with radius
	 		// 5 and damage 100, the hit is 50, and it is passed to Attacked negated.
	 		float hitValue = 1.0f - Mathf.Clamp01(dist / explosionRadius);
	 		hitValue *= explosionDamage;
	 		
	 	    HealthBase ht = col.GetComponent<HealthBase>();
		    if (ht != null) ht.Attacked(-hitValue, user, hitItem, InvEffect.Identifier.NormalDamage);
		}
	}
}
