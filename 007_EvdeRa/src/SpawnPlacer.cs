/*
 * Spawns the summoner's creature where a block would be placed. Release and place requests first
 * pass guards on the Summoner, then the inherited placement flow runs. AttemptPlace either spawns
 * at the aimed cell or falls back to a point along the look ray. Spawns run as coroutines on
 * MasterDatabase.instance, facing the player's rotation.
 */
using UnityEngine;
using System.Collections;

using Syravia.MathLib;
using Syravia.Terrain.chunk;

public class SpawnPlacer : Placer {
	public Summoner summoner;
	
	public override void OnEnable() {
		base.OnEnable();
		// An inspector-assigned summoner is kept; the lookup on this object happens only when the
		// field is null.
		summoner = summoner ?? GetComponent<Summoner>();
	}
	
	/// <summary>
	/// A release is treated exactly like a place request, so the same guards apply.
	/// </summary>
	protected override void Releasing() {
		Placing();
	}
	
	/// <summary>
	/// Placement is refused while any summon is in progress, while this summoner already has a
	/// prefab, or while it can be revived.
	/// </summary>
	protected override void Placing() {
		if (Summoner.isSpawning) { return; }
		if (summoner.prefab != null) { return; }
		if (summoner.canRevive) { return; }
		base.Placing();
	}
	
	IEnumerator Unsummon() {
		yield return new WaitForEndOfFrame();
		if (!isUsing && !summoner.isDead) { summoner.UseButton(); }
	}
	
	protected override IEnumerator AttemptPlace() {
		yield return new WaitForEndOfFrame();
		if (!isUsing) {
			// A press held longer than selectorTimer ends the coroutine here, before the renderer
			// and isUsing reset at the end.
			if (Time.time - pressStart > selectorTimer) { yield break; }
			int initDis = reach;
			if (!Place()) {
				Transform player = GameObject.FindWithTag("Player").transform;
				Vector3 pos = player.position + lastRay.direction * reach;
				// The fallback point walks back toward the player one unit at a time while it is
				// in a solid cell. With reach 5 it tries distances 5, 4, 3, 2 and 1, then gives
				// up.
				while (terrain.world[
					Mathf.FloorToInt(pos.x), Mathf.FloorToInt(pos.y), Mathf.FloorToInt(pos.z)
				].IsSolid) {
					reach--;
					if (reach < 1) {
						if (renderer != null) { renderer.enabled = false; }
						reach = initDis;
						isUsing = false;
						yield break;
					}
					pos = player.position + lastRay.direction * reach;
				}
				// reach is only borrowed as a loop counter, so it is restored before spawning.
				reach = initDis;
				Spawn(pos, player.rotation);
			}
		}
		if (renderer != null) { renderer.enabled = false; }
		isUsing = false;
	}
	
	bool Place() {
		HitBlocks(lastRay.origin, lastRay.direction);
		if (canPlace || (renderer != null && renderer.enabled)) { PlaceBlock();  return true; }
		return false;
	}
	
	void Spawn(Vector3 pos, Quaternion rot) {
		// The spawn height becomes the floor of y plus 1.5, so y 7.3 becomes 8.5.
		MasterDatabase.instance.StartCoroutine(summoner.Spawn(new Vector3(pos.x, Mathf.Floor(pos.y)+1.5f, pos.z), rot));
	}
	
	protected override void PlaceBlock() {
		Vector3i p = selected;
		IWorld world = terrain.world;
		
		GameObject player = GameObject.FindWithTag("Player");
		AABBCharacterController acc = player.GetComponent<AABBCharacterController>();
		Bounds b = acc.GetBounds();
		Vector3 pos = player.transform.position;
		Vector3 colPos;
		// When the player's bounds overlap the chosen cell, the spawn goes ahead only if the
		// player stands at that cell's height and the cells two above it are free. Those cells are
		// checked in its own column and in each neighbouring column the player overhangs.
		if (b.IntersectVoxel(p, out colPos)) {
			if (Mathf.FloorToInt(pos.y) == p.Y) {
				int h = p.Y + 2;
				if (world[p.X, h, p.Z].IsSolid) { return; }
				
				Vector2 dir = new Vector3(pos.x-(p.X+0.5f), pos.z-(p.Z+0.5f));
				// range is how far the player's centre may sit from the cell centre before its
				// radius reaches the next column. With eRadius.x 0.3, range is 0.2, so an offset
				// of 0.3 selects x = 1.
				Vector2 range = new Vector2(0.5f-acc.eRadius.x, 0.5f-acc.eRadius.z);
				
				int x = 0;
				if (dir.x > range.x) { x = 1; }
				else if (dir.x < -range.x) { x = -1; }
				if (world[p.X+x, h, p.Z].IsSolid) { return; }
				
				int z = 0;
				if (dir.y > range.y) { z = 1; }
				else if (dir.y < -range.y) { z = -1; }
				if (world[p.X, h, p.Z+z].IsSolid) { return; }
				if (world[p.X+x, h, p.Z+z].IsSolid) { return; }
			} else { return; }
		}
		
		if (handTool != null) { handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver); }
		MasterDatabase.instance.StartCoroutine(summoner.Spawn(new Vector3(p.X+0.5f, p.Y+0.5f, p.Z+0.5f), player.transform.rotation));
	}
}
