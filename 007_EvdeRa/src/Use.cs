/*
 * Turns a short tap into either clicking a scene object or using the voxel under the press ray.
 * Pressed records the time and ray, and Releasing decides between object and block. HitBlocks
 * walks RayTracer cells up to reach and returns the first diggable block. In third-person view,
 * reach is measured from the player's "Sounds" child instead of from the camera.
 */
using UnityEngine;

using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;

public class Use : MonoBehaviour {
	public TerrainLoader terrain;
	public bool onlyLeftClick;
	
	float pressStart;
	protected Ray pressRay;
	public int reach = 10;
	public LayerMask hitLayers = 537919488;
	
	protected virtual void Pressed(Ray ray) {
		Placer.isUsing = false;
		pressStart = Time.time;
		pressRay = ray;
		// terrain is looked up lazily on the first press if it was not assigned.
		terrain = terrain ?? MasterDatabase.instance.terrain;
	}
	protected virtual void Releasing() {
		UICamera.MouseOrTouch hit = UICamera.currentTouch;
		// Releases after a drag past the touch threshold, or more than one second after the press,
		// do nothing.
		if (hit != null && hit.totalDelta.SqrMagnitude() >= UICamera.current.touchDragThreshold*UICamera.current.touchDragThreshold) { return; }
		if (Time.time - pressStart > 1f) { return; }
		RaycastHit rayhit;
		float reachTP = 0;
		if (GameSettings.ThirdPersonView && !GameSettings.SplitTouchControls) {
			Vector3 pos1 = GameObject.FindWithTag("Player").transform.Find("Sounds").transform.position;
			Vector3 pos2 = GameObject.FindWithTag("Player").transform.Find("ThirdPersonView/ThirdCamera").transform.position;
			// In third person the physics ray starts at the camera, so the camera-to-player
			// distance is added to the ray length.
			reachTP = Vector3.Distance(pos1, pos2);
		}
		if (Physics.Raycast(pressRay, out rayhit, (reach+reachTP), hitLayers)) {
			if (Vector3.Distance (rayhit.point, GameObject.FindWithTag("Player").transform.position) <= reach) {
				// A hit within reach of the player goes to the block instead of the object when
				// RayCastForSolid reports true between the ray origin and the hit point.
				if (terrain.RayCastForSolid(pressRay.origin, rayhit.point)) {
					ActivateBlock();
				} else {
					ActivateObject(rayhit.collider.gameObject);
				}
			} else{
				ActivateBlock();
			}
		} else {
			ActivateBlock();
		}
	}
	
	protected void ActivateBlock() {
		BlockHit block = HitBlocks(pressRay.origin, pressRay.direction);
		if (block != null) UseBlock.instance.Use(block);
	}
	protected virtual void ActivateObject(GameObject go) {
		Placer.isUsing = true;
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	protected BlockHit HitBlocks(Vector3 pos, Vector3 dir) {
		IWorld world = terrain.world;
		if (GameSettings.ThirdPersonView) {
			Transform target = GameObject.FindWithTag("Player").transform.Find("Sounds").transform;
			foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {
				double distance1 = (hit.x+0.5 - target.position.x);
				double distance2 = (hit.y+0.5 - target.position.y);
				double distance3 = (hit.z+0.5 - target.position.z);
				double distance = distance1*distance1 + distance2*distance2 + distance3*distance3;
				double x = (hit.x+0.5 - pos.x);
				double y = (hit.y+0.5 - pos.y);
				double z = (hit.z+0.5 - pos.z);
				double distanceCam = x*x + y*y + z*z;
				float camTPdis = Vector3.Distance(pos, target.position);
				// Cells nearer to the ray origin than the player and out of reach are skipped.
				// That lets the walk pass the stretch between the third-person camera and the
				// player.
				if (distanceCam < camTPdis*camTPdis && distance > reach*reach) {
					
				} else {
					// With reach 10 the limit is 100, so a cell centre 10.5 away (110.25) ends the
					// search with null.
					if (distance > reach*reach) {
						return null;
					}
					
					if (world[hit.x, hit.y, hit.z].type.diggable) {
						Block block = world[hit.x, hit.y, hit.z];
						Vector3i pos1 = new Vector3i(hit.x, hit.y, hit.z);
						return new BlockHit(block, pos1);
					}
				}
			}
		} else {
			foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {
				double x = (hit.x+0.5 - pos.x);
				double y = (hit.y+0.5 - pos.y);
				double z = (hit.z+0.5 - pos.z);
				double distance = x*x + y*y + z*z;
				if (distance > reach*reach) {
					return null;
				}
				
				if (world[hit.x, hit.y, hit.z].type.diggable) {
					Block block = world[hit.x, hit.y, hit.z];
					Vector3i pos1 = new Vector3i(hit.x, hit.y, hit.z);
					return new BlockHit(block, pos1);
				}
			}
		}
		return null;
	}
}
