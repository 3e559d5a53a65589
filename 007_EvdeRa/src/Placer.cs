using System.Collections;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain;
using Syravia.Terrain.chunk;

/// <summary>
/// The held block: a tap places one against the face of the block looked at, unless the tap was
/// taken by a use (isUsing) or the block would be inside the player.
/// </summary>
public class Placer : MonoBehaviour
{
	/// <summary>Set when this frame's tap used something instead; placing then skips it.</summary>
	public static bool isUsing;

	public TerrainLoader terrain;
	public InvEquipment equipment;
	public InventoryCollector inventoryCollector;
	public GameObject handTool;
	public int reach = 10;
	/// <summary>A press held longer than this is a hold, not a tap.</summary>
	public float selectorTimer = 0.3f;

	protected float pressStart;
	protected Ray lastRay;
	protected Vector3i selected;
	protected bool canPlace;

	public virtual void OnEnable()
	{
		terrain = terrain ?? MasterDatabase.instance.terrain;
		if (handTool != null) { handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver); }
		if (renderer != null) { renderer.enabled = false; }
	}

	protected virtual void Pressed(Ray ray)
	{
		pressStart = Time.time;
		lastRay = ray;
	}

	protected virtual void Releasing()
	{
		if (Time.time - pressStart <= selectorTimer) { Placing(); }
	}

	protected virtual void Placing()
	{
		StartCoroutine(AttemptPlace());
	}

	/// <summary>Waits for the frame's end, so a Use of the same tap has set isUsing first.</summary>
	protected virtual IEnumerator AttemptPlace()
	{
		yield return new WaitForEndOfFrame();
		if (!isUsing)
		{
			HitBlocks(lastRay.origin, lastRay.direction);
			if (canPlace) { PlaceBlock(); }
		}
		if (renderer != null) { renderer.enabled = false; }
		isUsing = false;
	}

	/// <summary>Selects the cell in front of the first solid block along the ray within reach.</summary>
	protected void HitBlocks(Vector3 pos, Vector3 dir)
	{
		canPlace = false;
		IWorld world = terrain.world;
		foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir))
		{
			double x = hit.x + 0.5 - pos.x, y = hit.y + 0.5 - pos.y, z = hit.z + 0.5 - pos.z;
			if (x * x + y * y + z * z > reach * reach) { return; }
			if (world[hit.x, hit.y, hit.z].IsSolid)
			{
				Vector3i normal = BlockFace.normal[hit.face];
				selected = new Vector3i(hit.x + normal.X, hit.y + normal.Y, hit.z + normal.Z);
				canPlace = !world[selected].IsSolid;
				if (canPlace && renderer != null)
				{
					transform.position = new Vector3(selected.X + 0.5f, selected.Y + 0.5f, selected.Z + 0.5f);
					renderer.enabled = true;
				}
				return;
			}
		}
	}

	protected virtual void PlaceBlock()
	{
		GameObject player = GameObject.FindWithTag("Player");
		TerrainCharacterController controller = player.GetComponent<TerrainCharacterController>();
		Vector3 colPos;
		if (controller != null && controller.GetBounds().IntersectVoxel(selected, out colPos)) { return; }
		if (handTool != null) { handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver); }
		PlaceBlock(terrain.world, selected, player);
	}

	protected virtual void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		world[placePos.X, placePos.Y, placePos.Z] = TakeEquippedBlock();
	}

	/// <summary>The held block, one of it taken from the hand.</summary>
	protected Block TakeEquippedBlock()
	{
		InvGameItem item = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Block block = new Block(BlockTypes.GetByName(item.baseItem.name), item.data);
		inventoryCollector.Consume();
		return block;
	}
}
