/*
 * Loads a prefab from Resources at a path built from the selected ResourceType and this
 * GameObject's name, instantiates it as a child, and places it for first- or third-person view.
 * OnEnable starts the Load coroutine; once the asset arrives, the instance is parented under this
 * object, OnResourceLoaded fires, and ThirdViewAdj runs once to apply the current view. Start
 * subscribes ThirdViewAdj to GameSettings.instance.ThirdviewAdjEvent so later view switches
 * re-place the item, and OnDestroy unsubscribes it. ThirdViewAdj moves this object's parent, not
 * the object itself, between body anchors and the camera's HandTools child. OnDisable and
 * OnDestroy destroy the loaded child, so every enable loads a fresh copy.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class AutoLoadResource : MonoBehaviour
{
    /// <summary>
    /// Load turns the chosen value into text with ToString, so each member's name is used verbatim
    /// as the Resources folder that holds the prefab.
    /// </summary>
    public enum ResourceType : byte
	{
		ToolsPrefab = 0,
		Vehicles = 1,
		PetPrefabs =2
	}

    /// <summary>
    /// Reused by every Load call to build the resource path without allocating a new builder each
    /// time. Load clears it first by setting Length to 0. The initial capacity of 64 only sizes the
    /// buffer, and longer paths still fit because the builder grows.
    /// </summary>
    private StringBuilder resourceName = new StringBuilder(64);

    /// <summary>
    /// Raised by Load after the instance has been parented and its local pose restored, but before
    /// ThirdViewAdj runs. Subscribers therefore see the child in its first-person pose and scale,
    /// even when third-person view is active.
    /// </summary>
    public event System.Action OnResourceLoaded;

    /// <summary>
    /// Chooses the Resources folder. Changing it only takes effect on the next Load, which runs on
    /// the next enable.
    /// </summary>
    public ResourceType type;
	
	/// <summary>
	/// The child's first-person scale, which ThirdViewAdj restores when leaving third-person view
	/// and uses as the default third-person scale. Load sets it only when the holder sits under
	/// HandTools, or for Bow, PhoenixBow and Gun. Otherwise it keeps its default of (0,0,0).
	/// </summary>
	private Vector3 childScl;
	/// <summary>
	/// Set to true by a few item names in ThirdViewAdj and never set back to false in this class.
	/// Once a name picks the left hand, the item stays on the left for every later call.
	/// </summary>
	private bool left;
    /// <summary>
    /// The instantiated prefab. It is null until the first Load finishes, and again after Destroy
    /// has taken effect.
    /// </summary>
    private GameObject _child;
    public GameObject child { get { return _child; } }

    /// <summary>
    /// Unity calls this every time the object becomes enabled. Combined with OnDisable destroying
    /// the child, each disable/enable cycle replaces the child with a new instance.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(Load());
    }
	
	/// <summary>
	/// Start runs after the first OnEnable, so the first placement comes from Load calling
	/// ThirdViewAdj directly. The subscription handles later view changes. GameSettings.instance
	/// must already exist at this point.
	/// </summary>
	void Start()
	{
		GameSettings.instance.ThirdviewAdjEvent += ThirdViewAdj;
	}

	/// <summary>
	/// Places the item according to GameSettings.ThirdPersonView. In third person, it looks up an
	/// offset, rotation and child scale by object name and attaches the holder to a body anchor. In
	/// first person, it puts the holder back under the camera's HandTools child and restores the
	/// captured scale. It can run from the settings event before Load completes, so _child may
	/// still be null.
	/// </summary>
	private void ThirdViewAdj()
	{
	    if (GameSettings.ThirdPersonView)
		{
			// These defaults apply to any name that the switch does not set: zero offset, zero
			// rotation, and the captured first-person scale. A name missing from the table
			// therefore sits exactly on its anchor at its first-person scale.
			Vector3 pos = Vector3.zero;
			Vector3 rot = Vector3.zero;
			Vector3 childNewScl = childScl;
	        // These two flags, together with left, choose the anchor after the switch.
	        bool isPet = false;
	        bool isWings = false;
			// The match is exact and case-sensitive on the GameObject name. That is the same name
			// Load uses to find the prefab, so each case key must equal a prefab file name.
			switch (transform.name)
			{
				// This case sets left, so the holder goes to leftHandPosition unless the item is
				// also a pet or wings.
				case "AngelicSwordL":
					pos = new Vector3(0.242f, -0.0676f, 0.0555f);
					rot = new Vector3(358.837f, 359.756f, 359.7025f);
					childNewScl = new Vector3(0.5f, 0.5f, 0.75f);
					left = true;
					break;	
				case "AngelicSwordR":
					pos = new Vector3(-0.019f, -0.009f, -0.079f);
					rot = new Vector3(5f, 180f, 180f);
					childNewScl = new Vector3(0.5f, 0.5f, 0.75f);
					break;
				case "Sword":
					pos = new Vector3(-0.002f, -0.008f, -0.182f);
					rot = new Vector3(2.8674f, 180.1278f, 181.7435f);
					// Scales stretch z relative to x and y. Here the blade ends up 1.5 times
					// longer along its local z than across.
					childNewScl = new Vector3(1f, 1, 1.5f);
					break;
				case "ShortSword":
					pos = new Vector3(-0.034f, -0.016f, -0.074f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(1f, 1f, 1.5f);
					break;
				case "EpicSword":
					pos = new Vector3(-0.013f, -0.015f, -0.257f);
					rot = new Vector3(2.45f, 179.366f, 180.7f);
					childNewScl = new Vector3(10f, 10f, 15f);	
					break;
				case "HuntingKnife":
					pos = new Vector3(-0.0063f, -0.0085f, -0.0834f);
					rot = new Vector3(1.836f, 176.91f, 172.3721f);
					childNewScl = new Vector3(0.095f, 0.095f, 0.2f);
					break;
				case "Bow":	
					pos = new Vector3(-0.067f, 0.026f, -0.219f);
					rot = new Vector3(23f, 276.2f, 255.2f);
					childNewScl = new Vector3(0.04f, 0.04f, 0.04f);
					break;
				case "PhoenixBow":	
					pos = new Vector3(-0.067f, 0.026f, -0.219f);
					rot = new Vector3(23f, 276.2f, 255.2f);
					childNewScl = new Vector3(0.03f, 0.03f, 0.03f);
					break;
				case "CrystalSword":
					pos = new Vector3(-0.013f, -0.007f, -0.14f);
					rot = new Vector3(1.8416f, 179.527f, 180.6f);
					// The scale values vary widely between items, from 0.04 to 200, presumably
					// because each prefab's native size differs.
					childNewScl = new Vector3(125f, 125f, 200f);	
					break;
				case "LongSword":
					pos = new Vector3(-0.0019f, -0.005f, -0.1555f);
					rot = new Vector3(0.7266f, 179.81f, 180.2216f);
					childNewScl = new Vector3(1f, 1f, 1.75f);
					break;
				// No scale is set here, so the child keeps childScl. Load fixes that at 0.04 for
				// Gun, so the gun shows at 0.04 in both views.
				case "Gun":
					pos = new Vector3(-0.432f, 0.024f, 0.354f);
					rot = new Vector3(350f, 151f, 248f);
					break;
				case "SandClock":
					pos = new Vector3(-0.1026f, -0.0977f, 0.1552f);
					rot = new Vector3(13.8368f, 86.2321f, 259.606f);
					childNewScl = new Vector3(10, 10, 10);					
					left = true;
					break;
				case "GreatSword":
					pos = new Vector3(-0.011f, -0.012f, -0.214f);
					rot = new Vector3(2.8066f, 179.28f, 180.768f);
					break;
				case "MetalFenceGate":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "PalmFence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "BirchFence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "Saddle":
					pos = new Vector3(0.236f, 1.024f, -0.319f);
					rot = new Vector3(7.33f, 346.1f, 328);
					childNewScl = new Vector3(30f, 30f, 30f);
					break;
				case "StoneFence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "SoulCatcher":
					pos = new Vector3(-0.017f, -0.033f, -0.211f);
					rot = new Vector3(281.1342f, 204.3542f, 159.6041f);
					childNewScl = new Vector3(0.5f, 1f, 0.5f);	
					break;
				case "BrickFence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				// All-zero offsets put the holder exactly on the right-hand anchor's origin.
				// Without a scale, the child also keeps its first-person size.
				case "CarSummoner":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0, 0, 0);
					break;
				case "OldStoneFence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "PalmStair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;				
				case "StoneStair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "Pipe":
					pos = new Vector3(0.047f, 0.151f, -0.373f);
					rot = new Vector3(90f, 0f, 0f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "BirchStair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "BrickStair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				// isPet sends the holder to rightShoulderPosition. No scale is given, so the child
				// keeps childScl.
				case "CatSummoner":
					pos = new Vector3(-0.351f, -0.284f, 0.796f);
					rot = new Vector3(0, 180, 180);
					isPet = true;
					break;
				case "JungleBushPlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "OldStoneStair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "Drill":
					pos = new Vector3(0.2833f, 0.5828f, -0.7347f);
					rot = new Vector3(34.6f, 259.4f, 49f);
					childNewScl = new Vector3(30f, 30f, 30f);
					break;
				case "SpruceTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Table":
					pos = new Vector3(0.137f, -0.409f, -0.074f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Replicator":
					pos = new Vector3(0.2833f, 0.5828f, -0.7347f);
					rot = new Vector3(34.6f, 259.4f, 49f);
					childNewScl = new Vector3(30f, 30f, 30f);
					break;
				case "AcaciaPlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "JetPack":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0, 0, 0);
					break;
				// isWings sends the holder to backPosition. The wing cases are also the only ones
				// whose Animation stays enabled in third person.
				case "WingsLight":
					pos = new Vector3(-0.246f, 0.017f, -0.195f);
					rot = new Vector3(0, 0, 90);
					childNewScl = new Vector3(2f, 2f, 2f);
					isWings = true;
					break;
				case "WingsBlack":
					pos = new Vector3(-0.246f, 0.017f, -0.195f);
					rot = new Vector3(0, 0, 90);
					childNewScl = new Vector3(2f, 2f, 2f);
					isWings = true;
					break;
				case "WingsWhite":
					pos = new Vector3(-0.246f, 0.017f, -0.195f);
					rot = new Vector3(0, 0, 90);
					childNewScl = new Vector3(2f, 2f, 2f);
					isWings = true;
					break;
				case "JungleTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "BucketWithLava":
					pos = new Vector3(-0.082f, -0.01f, -0.027f);
					rot = new Vector3(325.73f, 11.19f, 62.9f);
					childNewScl = new Vector3(15f, 15f, 15f);
					break;
				case "BucketWithAcid":
					pos = new Vector3(-0.082f, -0.01f, -0.027f);
					rot = new Vector3(325.73f, 11.19f, 62.9f);
					childNewScl = new Vector3(15f, 15f, 15f);
					break;
				case "BirchPlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "JungleGrass":
					pos = new Vector3(0.065f, -0.343f, -0.032f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "BucketWithWater":
					pos = new Vector3(-0.082f, -0.01f, -0.027f);
					rot = new Vector3(325.73f, 11.19f, 62.9f);
					childNewScl = new Vector3(15f, 15f, 15f);
					break;
				case "PalmTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "BucketWithSwamp":
					pos = new Vector3(-0.082f, -0.01f, -0.027f);
					rot = new Vector3(325.73f, 11.19f, 62.9f);
					childNewScl = new Vector3(15f, 15f, 15f);
					break;
				case "Hoe":
					pos = new Vector3(-0.03f, -0.002f, -0.126f);
					rot = new Vector3(0f, 90f, 270f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "GoblinPickAxe":
					pos = new Vector3(-0.05f, -0.03f, -0.113f);
					rot = new Vector3(0f, 90f, 270f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "DiverSuit":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Chair":
					pos = new Vector3(0.0473f, -0.453f, -0.117f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "PoplarTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Whead":
					pos = new Vector3(0.065f, -0.343f, -0.032f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "BaobabTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "OakTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "AppleTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "PineTreePlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Skull":
					pos = new Vector3(0.082f, -0.259f, -0.046f);
					rot = new Vector3(0, 0, 0);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "CactusPlant":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "SafeBox":
					pos = new Vector3(0.082f, -0.259f, -0.046f);
					rot = new Vector3(0, 0, 0);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "FenceGate":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "Stair":
					pos = new Vector3(0.343f, 0.181f, 0.106f);
					rot = new Vector3(15.46f, 337f, 121.3f);
					childNewScl = new Vector3(2, 2, 2);					
					break;	
				case "MagicOrb":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0f, 0f, 0f);
					break;
				case "Door":
					pos = new Vector3(-0.151f, 0.077f, -0.134f);
					rot = new Vector3(29.51f, 340.2f, 266.5f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "TrapDoor":
					pos = new Vector3(0.028f, -0.073f, 0.222f);
					rot = new Vector3(2.9f, 252f, 73.8f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Ladder":
					pos = new Vector3(-0.011f, -0.105f, -0.343f);
					rot = new Vector3(340.9f, 82.3f, 78.7f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Fence":
					pos = new Vector3(0.325f, 0.218f, 0.201f);
					rot = new Vector3(347, 310, 120.7f);
					childNewScl = new Vector3(2, 2, 2);					
					break;
				case "EpicShield":
					pos = new Vector3(-0.136f, 0.058f, -0.044f);
					rot = new Vector3(32.6f, 130.89f, 70.45f);
					childNewScl = new Vector3(40f, 40f, 40f);
					// Shields, together with AngelicSwordL, SandClock and HandTorch, are the names
					// that set left. Worked example: the holder goes under leftHandPosition at
					// (-0.136, 0.058, -0.044), and the child is scaled uniformly by 40.
					left = true;
					break;
				case "DragonShield":
					pos = new Vector3(-0.136f, 0.058f, -0.044f);
					rot = new Vector3(32.6f, 130.89f, 70.45f);
					childNewScl = new Vector3(30f, 30f, 30f);
					left = true;
					break;
				case "Grass3D":
					pos = new Vector3(0.065f, -0.343f, -0.032f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Bucket":
					pos = new Vector3(-0.082f, -0.01f, -0.027f);
					rot = new Vector3(325.73f, 11.19f, 62.9f);
					childNewScl = new Vector3(15, 15, 15);
					break;
				case "Candle":
					pos = new Vector3(0.0667f, -0.1448f, 0.74f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(4f, 4f, 4f);
					break;
				case "SawShield":
					pos = new Vector3(-0.136f, 0.058f, -0.044f);
					rot = new Vector3(32.6f, 130.89f, 70.45f);
					childNewScl = new Vector3(40f, 40f, 40f);
					left = true;
					break;
				case "BoneShield":
					pos = new Vector3(-0.136f, 0.058f, -0.044f);
					rot = new Vector3(32.6f, 130.89f, 70.45f);
					childNewScl = new Vector3(30f, 30f, 30f);
					left = true;
					break;
				case "HandTorch":
					pos = new Vector3(-0.015f, -0.156f, 0.175f);
					rot = new Vector3(90f, 50f, 0f);
					childNewScl = new Vector3(8, 8, 8);
					left = true;
					break;
				case "Pickaxe":
					pos = new Vector3(-0.017f, -0.0013f, 0.0573f);
					rot = new Vector3(0f, 90f, 270f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "IronPickAxe":
					pos = new Vector3(-0.134f, 0.021f, -0.209f);
					rot = new Vector3(0f, 90f, 270f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Axe":
					pos = new Vector3(0.04f, 0.028f, -0.1f);
					rot = new Vector3(0f, 270f, 90f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "IronAxe":
					pos = new Vector3(0.012f, 0.012f, -0.107f);
					rot = new Vector3(0f, 270f, 90f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Hammer":
					pos = new Vector3(0.04f, 0.028f, -0.1f);
					rot = new Vector3(0f, 270f, 90f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "IronShovel":
					pos = new Vector3(-0.0396f, -0.06f, -0.122f);
					rot = new Vector3(337.3f, 154.5f, 55.4f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "IronHammer":
					pos = new Vector3(0.012f, 0.012f, -0.107f);
					rot = new Vector3(0f, 270f, 90f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Shovel":
					pos = new Vector3(-0.0396f, -0.06f, -0.122f);
					rot = new Vector3(337.3f, 154.5f, 55.4f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "DarkStaff":
					pos = new Vector3(-0.0033f, -0.0062f, -0.0308f);
					rot = new Vector3(278.83f, 156.497f, 206.5385f);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "FireStaff":
					pos = new Vector3(-0.0216f, -0.0118f, -0.1247f);
					rot = new Vector3(270f, 359.6078f, 0f);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "SpikesStaff":
					pos = new Vector3(-0.203f, 0f, -0.12f);
					rot = new Vector3(270f, 0, 0);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "Trident":
					pos = new Vector3(0.0889f, -0.1061f, -0.3392f);
					rot = new Vector3(278.0981f, 204.8394f, 186.0233f);
					childNewScl = new Vector3(0.4f, 0.4f, 0.4f);
					break;
				case "TentacleStaff":
					pos = new Vector3(-0.001f, -0.001f, -0.233f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "LifeStaff":
					pos = new Vector3(0f, 0.002f, -0.167f);
					rot = new Vector3(270f, 0f, 0f);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "Teleport":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "Rose":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "RoseBush":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Lilia":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Brush":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "DragonSummoner":
					pos = new Vector3(-0.149f, -0.815f, 0.267f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet = true;
					break;
				case "SpiderSummoner":
					pos = new Vector3(-0.119f, -0.839f, 0.657f);
					rot = new Vector3(19.635f, 176.35f, 166.9f);
					childNewScl = new Vector3(20f, 20f, 20f);
					isPet = true;
					break;
				case "AlienDogSummoner":
					pos = new Vector3(-0.314f, -0.755f, 0.52f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet = true;
					break;
				case "DogSummoner":
					pos = new Vector3(-0.328f, -0.787f, 0.56f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet = true;
					break;
				case "RabbitSummoner":
					pos = new Vector3(-0.202f, -0.795f, 0.508f);
					rot = new Vector3(0.1f, 189f, 180f);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet = true;
					break;
				case "BoatSummoner":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0, 0, 0);
					break;
				case "ElevatorSummoner":
					pos = new Vector3(0f, 0f, 0f);
					rot = new Vector3(0, 0, 0);
					break;
				case "MechSummoner":
					pos = new Vector3(-0.208f, -0.825f, 0.584f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(25f, 25f, 25f);
					isPet = true;
					break;
				case "Apple":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Bread":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Coconut":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Heart":
					pos = new Vector3(-0.006f, 0.208f, -1.049f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Meat":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Soup":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "Ticket":
					pos = new Vector3(-0.0359f, -0.1026f, -0.011f);
					rot = new Vector3(8.25f, 74.75f, 315.6f);
					break;
				case "HealthPotion":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "ManaPotion":
					pos = new Vector3(0.021f, -0.075f, -0.091f);
					rot = new Vector3(0, 0, 0);
					break;
				case "DevilBush":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "DesertBush":
					pos = new Vector3(0.0136f, -0.0206f, 0.2362f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "BattleAxe":
					pos = new Vector3(0.001f, -0.002f, -0.167f);
					rot = new Vector3(286.2408f, 169.353f, 188.546f);
					break;
				case "IceAxe":
					pos = new Vector3(0.001f, -0.002f, -0.167f);
					rot = new Vector3(286.2408f, 169.353f, 188.546f);
					break;
				case "FireAxe":
					pos = new Vector3(0.001f, -0.002f, -0.167f);
					rot = new Vector3(286.2408f, 169.353f, 188.546f);
					break;
				case "DarkAxe":
					pos = new Vector3(0.001f, -0.002f, -0.167f);
					rot = new Vector3(286.2408f, 169.353f, 188.546f);
					break;
				case "SnowmanSummoner":
					pos = new Vector3(-0.409f, -0.794f, -0.358f);
					rot = new Vector3(0, 90, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet=true;
					break;
				case "ChristmasTree":
					pos = new Vector3(0.0517f, 0.0331f, 0.0527f);
					rot = new Vector3(270f, 0, 0);
					childNewScl = new Vector3(1f, 1f, 1f);
					break;
				case "PhenixSummoner":
					pos = new Vector3(-0.201f, -0.859f, 0.44f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet=true;
					break;
				case "TheBladeOfPunishment":
					pos = new Vector3(1.327f, -0.458f, -0.093f);
					rot = new Vector3(1.398f, 179.643f, 0.4339f);
					childNewScl = new Vector3(100f, 100f, 160f);
					break;
				// The blade variants share the rotation and scale but differ in offset, so each
				// needs its own case.
				case "TheBladeOfPunishment_purple":
					pos = new Vector3(0.864f, -0.802f, -1.44f);
					rot = new Vector3(1.398f, 179.643f, 0.4339f);
					childNewScl = new Vector3(100f, 100f, 160f);
					break;
				case "TheBladeOfPunishment_golden":
					pos = new Vector3(0.753f, -0.772f, -0.167f);
					rot = new Vector3(1.398f, 179.643f, 0.4339f);
					childNewScl = new Vector3(100f, 100f, 160f);
					break;
				case "TheBladeOfPunishment_orange":
					pos = new Vector3(0.14f, -0.933f, -0.762f);
					rot = new Vector3(1.398f, 179.643f, 0.4339f);
					childNewScl = new Vector3(100f, 100f, 160f);
					break;
				// The large y and z offsets move the statue well away from the right-hand anchor.
				// The scale of 1 shows it at the prefab's native size.
				case "DragonStatueLava":
					pos = new Vector3(0.331f, 3.966f, -3.331f);
					rot = new Vector3(35.77f, 146.32f, 255.77f);
					childNewScl = new Vector3(1, 1, 1);
					break;
				case "DragonStatueStone":	
					pos = new Vector3(0.34f, 3.916f, -3.321f);
					rot = new Vector3(35.77f, 146.32f, 255.77f);
					childNewScl = new Vector3(1, 1, 1);
					break;
				case "DragonStatueGolden":
					pos = new Vector3(0.331f, 3.966f, -3.331f);
					rot = new Vector3(35.77f, 146.32f, 255.77f);
					childNewScl = new Vector3(1, 1, 1);
					break;
				case "HalfBlockBirch":
					pos = new Vector3(0.229f, 0.054f, -0.051f);
					rot = new Vector3(0, 0, 90);
					break;
				case "HalfBlockBrick":
					pos = new Vector3(0.229f, 0.054f, -0.051f);
					rot = new Vector3(0f, 0f, 90f);
					break;
				case "HalfBlockClearStone":
					pos = new Vector3(0.229f, 0.054f, -0.051f);
					rot = new Vector3(0, 0, 90);
					break;
				case "HalfBlockRock":
					pos = new Vector3(0.229f, 0.054f, -0.051f);
					rot = new Vector3(0, 0, 90);
					break;
				case "HalfBlockSnow":
					pos = new Vector3(0.229f, 0.054f, -0.051f);
					rot = new Vector3(0, 0, 90);
					break;
				case "TriangularBlockBirch":
					pos = new Vector3(0.191f, 0.128f, -0.014f);
					rot = new Vector3(9.09f, 337.8f, 137.45f);
					break;
				case "TriangularBlockBrick":
					pos = new Vector3(0.191f, 0.128f, -0.014f);
					rot = new Vector3(9.09f, 337.8f, 137.45f);
					break;
				case "TriangularBlockClearStone":
					pos = new Vector3(0.191f, 0.128f, -0.014f);
					rot = new Vector3(9.09f, 337.8f, 137.45f);
					break;
				case "TriangularBlockRock":
					pos = new Vector3(0.191f, 0.128f, -0.014f);
					rot = new Vector3(9.09f, 337.8f, 137.45f);
					break;
				case "TriangularBlockSnow":
					pos = new Vector3(0.191f, 0.128f, -0.014f);
					rot = new Vector3(9.09f, 337.8f, 137.45f);
					break;
				case "LavaDragonSummoner":
					pos = new Vector3(0.747f, -0.89f, 0.285f);
					rot = new Vector3(0, 180, 180);
					childNewScl = new Vector3(30f, 30f, 30f);
					isPet = true;
					break;
				case "HistoricalText1":
					pos = new Vector3(-0.15f, -0.048f, -0.07f);
					rot = new Vector3(0, 0, 300);
					break;
				case "HealingStaff":
					pos = new Vector3(0.0019f, 0.0044f, -0.1293f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "IceStaff":
					pos = new Vector3(-0.004f, -0.002f, -0.11f);
					rot = new Vector3(270, 0, 0);
					childNewScl = new Vector3(0.1f, 0.15f, 0.1f);
					break;
				case "InferiorBed":
					pos = new Vector3(0.14f, -0.44f, -0.206f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "InferiorBench":
					pos = new Vector3(0.422f, 0.135f, 0.117f);
					rot = new Vector3(299.57f, 214.529f, 236f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "InferiorChair":
					pos = new Vector3(0.335f, 0.178f, 0.416f);
					rot = new Vector3(307.73f, 182.066f, 253f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "InferiorTable":
					pos = new Vector3(-0.442f, -0.309f, -0.114f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "InferiorWardrobe1":
					pos = new Vector3(-0.586f, -0.201f, -0.128f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "InferiorWardrobe2":
					pos = new Vector3(-0.857f, -0.318f, -0.1f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityArmchair":
					pos = new Vector3(0.424f, -0.023f, -0.106f);
					rot = new Vector3(307.7f, 182f, 252.9f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityBed":
					pos = new Vector3(-0.096f, -0.361f, -0.102f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "QualityBench":
					pos = new Vector3(-0.2f, -0.32f, -0.068f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityTable1":
					pos = new Vector3(-0.389f, -0.375f, -0.135f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityTable2":
					pos = new Vector3(-0.538f, -0.314f, -0.126f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityWardrobe1":
					pos = new Vector3(-0.759f, -0.279f, -0.109f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityWardrobe2":
					pos = new Vector3(0.054f, 0.108f, -0.403f);
					rot = new Vector3(52.7448f, 87.2546f, 60.86f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "QualityWardrobe3":
					pos = new Vector3(-0.996f, -0.189f, -0.1f);
					rot = new Vector3(0f, 0f, 0f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "DomeWindow":
					pos = new Vector3(0.177f, 0.147f, -0.364f);
					rot = new Vector3(22.1413f, 305.96f, 268.56f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "GridDoor":
					pos = new Vector3(-0.352f, -0.216f, 0.085f);
					rot = new Vector3(331.66f, 71.51f, 283.415f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "IronWindow":
					pos = new Vector3(-0.128f, -0.077f, 0.249f);
					rot = new Vector3(11.747f, 344f, 290.29f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "MuralWindow":
					pos = new Vector3(-0.1495f, -0.1024f, 0.476f);
					rot = new Vector3(9.46f, 347f, 305.77f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "WoodenDoor":
					pos = new Vector3(-0.224f, -0.267f, 0.835f);
					rot = new Vector3(15.94f, 347.23f, 289.62f);
					childNewScl = new Vector3(2f, 2f, 2f);
					break;
				case "Candlestick1":
					pos = new Vector3(-0.506f, 0.116f, 0.342f);
					rot = new Vector3(286.75f, 118.21f, 252.61f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Candlestick2":
					pos = new Vector3(-0.646f, 0.156f, 0.331f);
					rot = new Vector3(286.7f, 118.2f, 252.6f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "CeilingLamp":
					pos = new Vector3(-0.859f, -0.458f, -0.379f);
					rot = new Vector3(59.945f, 69.198f, 70.517f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "StreetLamp":
					pos = new Vector3(-0.37f, 0.068f, 0.245f);
					rot = new Vector3(290.676f, 163.28f, 201.55f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "Lantern":
					pos = new Vector3(0.308f, 0.31f, 0.064f);
					rot = new Vector3(54.4f, 62.865f, 156.303f);
					childNewScl = new Vector3(2, 2, 2);
					break;
				case "LampWM":
					pos = new Vector3(0.374f, -0.235f, -0.056f);
					rot = new Vector3(315.3f, 6.559f, 86.966f);
					childNewScl = new Vector3(2, 2, 2);
					break;
			}
			
			// Stops HandTools springs and disables the component, so its first-person behaviour no
			// longer acts on the object while it is attached to the body.
			HandTools ht=GetComponent<HandTools>();
			
			if(ht!=null)
			{
				ht.StopSprings();
				ht.enabled = false;
			}
			
			// A Gun object must carry a Gun component, because the result is used without a null
			// check. The component is disabled while in third person.
			if(transform.name=="Gun"){
				Gun gun = transform.GetComponent<Gun>();
				gun.enabled=false;
            }

            // Anchor priority runs pet, then wings, then left hand, and falls back to the right
            // hand. A name that set left but is also a pet would still go to the shoulder.
            if (isPet)
            {
                // This assigns the parent of this object's parent. The holder one level up is what
                // moves, so this object must have a parent.
                transform.parent.parent = GameSettings.instance.rightShoulderPosition;
            }
            else if (isWings)
            {
                transform.parent.parent = GameSettings.instance.backPosition;
            }
            else if (!left)
            {
                transform.parent.parent = GameSettings.instance.rightHandPosition;
            }
            else
            {
                transform.parent.parent = GameSettings.instance.leftHandPosition;
            }
            // These values are local to the new anchor, so the per-name table is an offset from
            // the hand, shoulder or back bone.
            transform.parent.localPosition = pos;
            transform.parent.localEulerAngles = rot;

		    // Guards the case where the view event fires while Load is still waiting on the asset.
		    // The holder is moved anyway, and scaling is skipped.
		    if (_child != null)
		    {
                // Animation is switched off for every item except wings, and OnResourceLoaded is
                // not re-raised here.
                if (_child.GetComponent<Animation>() != null && !isWings)
			        _child.GetComponent<Animation>().enabled = false;
                _child.transform.localScale = childNewScl;
		    }
		}
		else
		{
			// isUse becomes false when the matching tool under the object tagged Tools is inactive
			// in the hierarchy. The child looked up for PhoenixBow is named "Phoenix Bow", with a
			// space. These lookups assume both the tagged object and the named child exist.
			bool isUse = true;
			if(transform.name == "Bow" && !GameObject.FindWithTag("Tools").transform.Find("Bow").gameObject.activeInHierarchy)
			{
				isUse = false;
			}
			if(transform.name == "PhoenixBow" && !GameObject.FindWithTag("Tools").transform.Find("Phoenix Bow").gameObject.activeInHierarchy)
			{
				isUse = false;
			}
			if(transform.name == "Gun" && !GameObject.FindWithTag("Tools").transform.Find("Gun").gameObject.activeInHierarchy)
			{
				isUse = false;
			}
			
			// The holder returns under the main camera's child named HandTools. If that child is
			// not found, the holder is detached to the scene root.
			transform.parent.parent = Camera.main.transform.FindChild("HandTools");
			
			// Reverses the third-person change by enabling the child's Animation again when it has
			// one.
			if(_child!=null&&_child.GetComponent<Animation>()!=null)
				_child.GetComponent<Animation>().enabled = true;
			if(_child != null)
			{
				// Restores the scale captured or fixed in Load. If nothing was captured, this is
				// (0,0,0).
				_child.transform.localScale = childScl;
	        }
			if(GetComponent<HandTools>() != null && !GameSettings.ThirdPersonView)
			{
				// Both branches re-enable HandTools. Only the second also calls EnableChangeView,
				// so DiverSuit, JetPack and tools whose counterpart under Tools is inactive skip
				// that call.
				if(transform.name == "DiverSuit"||transform.name=="JetPack"||!isUse)
				{
					GetComponent<HandTools>().enabled = true;
				}else{
                    GetComponent<HandTools>().enabled = true;
					GetComponent<HandTools>().EnableChangeView();
				}
			}
			
			// The Gun component is re-enabled only when the Gun tool under Tools is active.
			// Otherwise it stays disabled from the third-person branch.
			if(transform.name=="Gun" && GameObject.FindWithTag("Tools").transform.Find("Gun").gameObject.activeInHierarchy){
				Gun gun = transform.GetComponent<Gun>();
				gun.enabled = true;
			}
		}
	}

    /// <summary>
    /// Coroutine started from OnEnable. It replaces any previous child with a freshly loaded
    /// instance, captures the first-person scale, raises OnResourceLoaded and then applies the
    /// current view.
    /// </summary>
    IEnumerator Load()
    {
        // Destroy takes effect at the end of the frame, and the reference is overwritten below
        // once the new asset arrives.
        if (_child != null)
            Destroy(_child);
        resourceName.Length = 0;
        // Worked example: type ToolsPrefab on an object named Sword builds "ToolsPrefab/Sword", a
        // path relative to a Resources folder.
        resourceName.Append(type.ToString());
        resourceName.Append("/");
        resourceName.Append(gameObject.name);
        ResourceRequest res = Resources.LoadAsync(resourceName.ToString());
        // Yielding the request suspends the coroutine until the asynchronous load finishes.
        yield return res;
        // If nothing exists at the path, res.asset is null and Instantiate throws, so the
        // coroutine stops before anything is parented.
        _child = Instantiate(res.asset) as GameObject;

        // The prefab's own local pose is recorded before parenting. Assigning transform.parent
        // keeps the world pose and rewrites these local values, so they are reapplied below.
        Vector3 pos = _child.transform.localPosition;
        Quaternion rot = _child.transform.localRotation;
        Vector3 scl = _child.transform.localScale;
        // The scale is captured only when the holder currently sits under HandTools, meaning first
        // person. This requires this object to have a parent and a grandparent.
        if (transform.parent.parent.name == "HandTools")
        {
            childScl = scl;
        }
        // These fixed first-person scales override any captured value for the bows and the gun. In
        // third person the bows use 0.04 and 0.03 from the table.
        if (transform.name == "Bow" || transform.name == "PhoenixBow")
        {
            childScl = new Vector3(0.02f, 0.02f, 0.02f);
        }
        if (transform.name == "Gun")
        {
            childScl = new Vector3(0.04f, 0.04f, 0.04f);
        }
        // After parenting, the recorded pose is reapplied, so the child sits relative to this
        // object exactly as the prefab defines it.
        _child.transform.parent = transform;
        _child.transform.localPosition = pos;
        _child.transform.localRotation = rot;
        _child.transform.localScale = scl;
        // Listeners run before ThirdViewAdj, while the child still has its prefab pose and scale.
        if (OnResourceLoaded != null)
            OnResourceLoaded();
        // Applies the current view immediately, because a view switch that happened before the
        // load finished had no child to scale.
        ThirdViewAdj();
    }

    /// <summary>
    /// Destroying the child here pairs with OnEnable starting a new Load, so a disabled object
    /// holds no loaded instance.
    /// </summary>
    void OnDisable()
    {
        if (_child != null)
            Destroy(_child);
    }

    /// <summary>
    /// Unsubscribing stops GameSettings from calling ThirdViewAdj on a destroyed component. It
    /// assumes GameSettings.instance still exists at teardown.
    /// </summary>
    void OnDestroy()
    {
        if (_child != null)
            Destroy(_child);
        GameSettings.instance.ThirdviewAdjEvent -= ThirdViewAdj;
    }
}
