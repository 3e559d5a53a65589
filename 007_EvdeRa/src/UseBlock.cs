/*
 * Maps block type names to messages sent to configured targets when a block is used. The single
 * instance is published in Awake, and Use sends a message for every matching entry.
 */
using UnityEngine;

public class UseBlock : MonoBehaviour {
	public static UseBlock instance;
	
	[System.Serializable]
	public class BlockAction {
		public string name;
		public int data = 0;
		public GameObject target;
		public string message;
		public bool includeChildren = false;
	}
	public BlockAction[] blockAction;
	
	void Awake() {
		instance = this;
	}
	
	public void Use(BlockHit block) {
		// Matching uses only the block type's name; the data field of an action is not compared.
		string targetName = block.target.type.name;
		
		foreach (BlockAction action in blockAction) {
			if (action.name == targetName) {
				// Every matching action fires, not just the first, and each one sets
				// Placer.isUsing.
				Placer.isUsing = true;
				if (action.includeChildren) {
					action.target.BroadcastMessage(action.message, block, SendMessageOptions.DontRequireReceiver);
				} else {
					action.target.SendMessage(action.message, block, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
	public bool VerifyUsable(BlockHit block) {
		
		// A null hit is reported as not usable; any action whose name matches makes it usable.
		if (block == null) { return false; }
		string targetName = block.target.type.name;
		
		foreach (BlockAction action in blockAction) {
			if (action.name == targetName) {
				return true;
			}
		}
		return false;
		
	}
}
