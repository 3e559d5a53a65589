/*
 * Places a TNT block from the equipped item and attaches a Tnt component carrying this placer's
 * blast settings. On enable it tells the hand tool which block is selected.
 */
using UnityEngine;

using Syravia.MathLib;
using Syravia.Terrain.chunk;

public class TntPlacer : Placer {
	public HealthBase user;
	
	public GameObject[] explotions;
	public GameObject selection;
	public float delay = 5f;
	
	public float explosionRadius = 5f;
	public float explosionDamage = 100f;
	
    
	public override void OnEnable() {
		base.OnEnable();
		
		string blockToPlace = equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name;
		if (handTool != null) {
			Block type = new Block(BlockTypes.GetByName(blockToPlace), equipment.GetItem(InvBaseItem.Slot.Weapon).data);
			// The hand tool receives the equipped weapon item converted to a Block; with no
			// receiver, the message is ignored.
			handTool.BroadcastMessage("SelectBlock", type, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player) {
		Block block = TakeEquippedBlock();
		world[placePos.X, placePos.Y, placePos.Z] = block;
		GameObject go = new GameObject("Tnt");
		  // The object sits at the cell's corner; Tnt floors its position, so it resolves to this
		  // same cell.
		  go.transform.position = new Vector3(placePos.X, placePos.Y, placePos.Z);
		  go.AddComponent<Tnt>();
		  // The fields are set right after AddComponent, in the same frame, so they are in place
		  // before Tnt.Start runs.
		  Tnt tnt = go.GetComponent<Tnt>();
		  tnt.user = user;
		  tnt.delay = delay;
		  tnt.selection = selection;
		  tnt.explotions = explotions;
		  tnt.explosionRadius = explosionRadius;
		  tnt.explosionDamage = explosionDamage;
	}
}
