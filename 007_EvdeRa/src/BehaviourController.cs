/*
 * Runs a creature's behaviour tree and supplies the callbacks its nodes invoke. Start builds the
 * tree from the library chosen by libraryType, then ticks it about Frequency times a second,
 * skipping ticks while the inventory window is open. Background coroutines keep shared fields up
 * to date: target, obstacle with avoidDirection, behaviourLooked with avoidDirection1, and
 * spendtimer. The Init/Tick callbacks read these fields to steer the AICharacterMotor through
 * lookat and SetInputMoveDirection. Pets can switch m_Tree between main_Tree and attack_Tree with
 * UseAttackButton and StopAttackButton, and several behaviours apply only to particular objects,
 * matched by their clone name.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Behave.Runtime;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

//Implementation of the behaviour tree callbacks used by the game's creatures
[RequireComponent(typeof(Health))]
[RequireComponent(typeof(AICharacterMotor))]
public class BehaviourController : BABehaviourLibrary_BehaviourImpl
{
	////////////////////////////////////////////////////////////////////////////////
	//attach BehaviourController to gameobject

	//what AI library to use
	public enum LibraryType
	{
		Terrestrial,
		Aquatic,
		Epic,
		Wild,
		NPC,
        Prehistoric,
        Countryside,
        WildAngry,
        Byrds,
        Fantasy,
        Pets,
        DragonLord,
	}
    /// <summary>
    /// Chooses which library's TreeType enum Start parses tree against. Pets is the only case that
    /// also parses AttackTree and keeps a second tree.
    /// </summary>
    public LibraryType libraryType;

	/// <summary>
	/// Decides which candidates SearchForTarget compares. TreasureBox has no case there, so its
	/// target keeps whatever it last held. In Mines and SimpleTerrian modes, Start forces Pet and
	/// NPC mobs to consider only the player and pets.
	/// </summary>
	public enum MobType
	{
		Enemy,
		Pet,
		Animal,
		NPC,
		TreasureBox,
	}
    public MobType mobType;

	//what behaviour to use (to use a custom behaviour attach BehaviourTree)
    public string tree;
    /// <summary>
    /// Name of the pet attack tree, parsed only for LibraryType.Pets. If it is empty, attack_Tree
    /// stays null and UseAttackButton only shows a notification.
    /// </summary>
    public string AttackTree;
    /// <summary>
    /// The tree ticked by Start's loop. The loop reads this field on every iteration, both for Tick
    /// and for Frequency, so swapping it between main_Tree and attack_Tree takes effect on the next
    /// tick.
    /// </summary>
    private Tree m_Tree;
    private Tree main_Tree;
    private Tree attack_Tree;

    public bool ifAttack;
    public bool ifBack;

    public int treeNumber;

    //AICharacterMotor is automatically attached if not manually
    private AICharacterMotor motor;

    //the target used by behaviours
    public GameObject target;

    //private data for check pause animation
    private bool isPaused = false;

	//Animation component
	public Animation animation;

    /// <summary>
    /// Separate Animation driven only by the wizard callbacks and Idle, independently of the main
    /// animation component.
    /// </summary>
    public Animation secondCharAnimation;

    //should me repeat any behaviour which was interupted?
    private bool behaviourLooked = false;
    /// <summary>
    /// Samples taken one second apart by CheckLookedBehaviour: the position and the name of the
    /// first clip found playing. CheckEvadeSuccess compares the current state against the new pair.
    /// </summary>
    private Vector3 oldposition;
    private string oldanimation;
    private Vector3 newposition;
    private string newanimation;

    /// <summary>
    /// Found in Start through the MOBManager tag. It answers closest-mob queries and spawns
    /// children, and its transform's children are searched by name for the spider mother.
    /// </summary>
    private MOBManagement manager;

    /// <summary>
    /// Movement vector set by the random walk and fly Init actions, already scaled by speed. Its
    /// magnitude also scales avoidDirection and avoidDirection1 before they are normalized, so
    /// while it is zero those vectors stay zero and the sqrMagnitude guards in the Tick callbacks
    /// skip avoidance.
    /// </summary>
    private Vector3 direction;
    /// <summary>
    /// Set in Start to the Player-tagged object, which is also the first target. SearchForTarget
    /// adds it as a candidate for every mob type except Pet.
    /// </summary>
    public GameObject player;
    private Health health;

    private TerrainLoader terrainLoader;
    private PetList petList;
    private Hunger hunger;
    private Mount mount;
    private IWorld world;
    private SpeakBubbleControl speakControl;

    /// <summary>
    /// True while the SpendTimer coroutine started by TickSeekTargetAction for a pet's attack tree
    /// is counting. StopAttackButton stops that coroutine by name and clears this flag.
    /// </summary>
    private bool inSpendTimer;

    /// <summary>
    /// Set once CanAttack succeeds during TickSeekTargetAction. Until then, a pet in its attack
    /// tree watches spendtimer and gives up after 15 counted seconds.
    /// </summary>
    private bool findTarget;
    /// <summary>
    /// True while TickSeekTargetAction is being ticked. It is cleared when an attack becomes
    /// possible, when the mob walks randomly, or when a clip other than Walk starts.
    /// StartTryEarthQuake only triggers while it is true.
    /// </summary>
    private bool Chaseing;

	//for spells casting for mobs
	public GameObject fireballModel;

    //inventory used for loot and rockets
    public InventoryCollector inventory;

    /// <summary>
    /// Projectile configuration. fireBalls and demage are indexed in parallel, so demage needs at
    /// least as many entries as fireBalls whenever a random or fixed index picks a prefab. speed,
    /// rotationSpeed and radius are passed to Homing.InitSettings for the plain fireball, rocket
    /// and snowball attacks.
    /// </summary>
    [System.Serializable]
    public class FireballSettings
    {
        public GameObject[] fireBalls;
        public Transform spawnPoint;
        public float speed = 5.0f;
        public float rotationSpeed = 4.0f;
        public float radius = 1.0f;
        /// <summary>
        /// Defaults to a single entry, which covers only index 0; Fireball2 and random picks over
        /// more prefabs need the array to be lengthened.
        /// </summary>
        public float[] demage = new float[1];
    }
    public FireballSettings fireball = new FireballSettings();

    public GameObject cureEffect;

    public GameObject spiderDieEffect;

    public GameObject spiderSpawnEffect;

    public GameObject blastEffect;

    public GameObject healEffect;

    public GameObject dieEffect;

    public GameObject earthQuakeEffect;

    public GameObject breakBlockEffect;

    /// <summary>
    /// Vertical offset from the mob's position at which the blast, heal and die effects are
    /// spawned.
    /// </summary>
    public float effectOffset;

    public GameObject childEffect;

    /// <summary>
    /// Height added to the spawn centre when children are placed.
    /// </summary>
    public float childOffset;

    /// <summary>
    /// Children are placed on a horizontal ring around the spawn centre, at a random distance
    /// between childRange and childRange + 2.
    /// </summary>
    public float childRange;

    /// <summary>
    /// When true, every InitSpawnChildAction call spawns ActiveFloatParameter children regardless
    /// of how many exist. When false, each call adds at most one child, up to that count.
    /// </summary>
    public bool spawnChildAtOnce = false;

    /// <summary>
    /// Centres child spawns on the player instead of on this mob.
    /// </summary>
    public bool spawnAroundPlayer;

    /// <summary>
    /// Master switch checked first by InitSpawnChildAction; when false, no children are spawned.
    /// </summary>
    public bool spawnEnable;

    /// <summary>
    /// When false, a child is not spawned while a living child with the same clone name already
    /// exists.
    /// </summary>
    public bool spawnSameIdChild = true;

    public GameObject teleportEffect;

    /// <summary>
    /// Vertical offset for the teleport effect, negative by default so the effect starts below the
    /// mob's origin.
    /// </summary>
    public float teleportEffectOffset = -0.5f;

    public int experienceGain;

    public GameObject breathEffect;

    public bool instantHitAnimation;

    //Attack config
    public float attackRange = 3.0f;
    /// <summary>
    /// Melee damage per hit (applied negated). It is also the peak damage of MagicBlast and is
    /// added to demage for rockets and snowballs.
    /// </summary>
    public float attackDamage = 10.0f;
    /// <summary>
    /// Minimum cosine between the mob's forward vector and the direction to its target. The default
    /// 0.3 allows roughly 72.5 degrees on either side of forward; 1 would require the target to be
    /// dead ahead.
    /// </summary>
    public float attackForwardCosine = 0.3f;
    public GameObject attackParticles;
    /// <summary>
    /// Where attackParticles spawn; it must be assigned whenever attackParticles is set.
    /// </summary>
    public Transform particlesSpawnPoint;

    //whether or not the mob needs to seek up and down
    public bool seekUpDown = false;
    //whether the mob can fly at the start
    public bool canFlyAtStart = false;
    //whether the mob can only attack the player
    public bool onlyPlayerAsTarget = false;

    //animations during which a mob that does not move counts as stuck
    public string[] lookedAnimations = new string[] { "Walk", "Run" };

    public float bigBallDistance = 5f;

    /// <summary>
    /// Repeater counts, keyed by the node's string parameter. Nodes that share a string share a
    /// counter.
    /// </summary>
    private Dictionary<string, int> m_Counters = new Dictionary<string, int>();
    /// <summary>
    /// Start times for wait and duration nodes, keyed by the node's string parameter. Nodes that
    /// share a string overwrite each other's start time.
    /// </summary>
    private Dictionary<string, float> m_Timer = new Dictionary<string, float>();
    /// <summary>
    /// Children reported through the AddChild callback of ForceSpawn. Destroyed entries are pruned
    /// before counting, and surviving children are killed when this component is disabled.
    /// </summary>
    List<GameObject> children = new List<GameObject>();

	/// <summary>
	/// Queries the inventory on every read, so it always reflects rockets consumed by LaunchRocket.
	/// </summary>
	private int rocketsCount { get { return inventory.Count("Rockets", 0); } }

    /// <summary>
    /// Runs as a coroutine: it builds the tree, caches components and scene objects, starts the
    /// helper coroutines, then ticks until AIUpdate reports the tree is no longer running.
    /// RestartAI calls it again, which reparses the tree and starts the helper coroutines again.
    /// </summary>
    IEnumerator Start()
    {

        switch (libraryType)
        {
            case LibraryType.Terrestrial:
                // Enum.Parse is case-sensitive and throws if tree is not a member name of the
                // chosen library's TreeType. In that case m_Tree is never assigned and the
                // coroutine stops here.
                BLBehaviourLibrary.TreeType terrestrialTreeType = (BLBehaviourLibrary.TreeType)System.Enum.Parse(typeof(BLBehaviourLibrary.TreeType), this.tree);
                m_Tree = BLBehaviourLibrary.InstantiateTree(terrestrialTreeType, this);
                break;
            case LibraryType.Aquatic:
                BLBehaviourLibraryWater.TreeType aquaticTreeType = (BLBehaviourLibraryWater.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWater.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryWater.InstantiateTree(aquaticTreeType, this);
                break;
            case LibraryType.Epic:
                BLBehaviourLibraryEpic.TreeType epicTreeType = (BLBehaviourLibraryEpic.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryEpic.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryEpic.InstantiateTree(epicTreeType, this);
                break;
            case LibraryType.Wild:
                BLBehaviourLibraryWild.TreeType wildTreeType = (BLBehaviourLibraryWild.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWild.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryWild.InstantiateTree(wildTreeType, this);
                break;
            case LibraryType.NPC:
                BLBehaviourLibraryNPC.TreeType NPCType = (BLBehaviourLibraryNPC.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryNPC.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryNPC.InstantiateTree(NPCType, this);
                break;
            case LibraryType.Prehistoric:
                BLBehaviourLibraryPrehistoric.TreeType prehistoricType = (BLBehaviourLibraryPrehistoric.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryPrehistoric.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryPrehistoric.InstantiateTree(prehistoricType, this);
                break;
            case LibraryType.Countryside:
                BLBehaviourLibraryCountryside.TreeType countrysideType = (BLBehaviourLibraryCountryside.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryCountryside.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryCountryside.InstantiateTree(countrysideType, this);
                break;
            case LibraryType.WildAngry:
                BLBehaviourLibraryWildAngry.TreeType wildAngryType = (BLBehaviourLibraryWildAngry.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryWildAngry.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryWildAngry.InstantiateTree(wildAngryType, this);
                break;
            case LibraryType.Byrds:
                BLBehaviourLibraryByrds.TreeType byrdsType = (BLBehaviourLibraryByrds.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryByrds.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryByrds.InstantiateTree(byrdsType, this);
                break;
            case LibraryType.Fantasy:
                BLBehaviourLibraryFantasy.TreeType fantasyType = (BLBehaviourLibraryFantasy.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryFantasy.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryFantasy.InstantiateTree(fantasyType, this);
                break;
            case LibraryType.Pets:
                BLBehaviourLibraryPets.TreeType petType = (BLBehaviourLibraryPets.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryPets.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryPets.InstantiateTree(petType, this);
                // Remembers the default tree so StopAttackButton can switch back to it after an
                // attack.
                main_Tree = this.m_Tree;
                // Only pets with a non-empty AttackTree get a second tree; the same Enum.Parse
                // rules apply to that name.
                if (!string.IsNullOrEmpty(AttackTree))
                {
                    BLBehaviourLibraryPets.TreeType petType2 = (BLBehaviourLibraryPets.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryPets.TreeType), this.AttackTree);
                    attack_Tree = BLBehaviourLibraryPets.InstantiateTree(petType2, this);
                }
                break;
            case LibraryType.DragonLord:
                BLBehaviourLibraryDragonLord.TreeType dragonLordType = (BLBehaviourLibraryDragonLord.TreeType)System.Enum.Parse(typeof(BLBehaviourLibraryDragonLord.TreeType), this.tree);
                m_Tree = BLBehaviourLibraryDragonLord.InstantiateTree(dragonLordType, this);
                break;
        }

        // RequireComponent guarantees that both components exist on this object.
        this.motor = GetComponent<AICharacterMotor>();
        this.health = GetComponent<Health>();

        // Frequency is ticks per second. The loop waits 1/Frequency seconds between ticks, so 4
        // gives 0.25 s, while 0 produces an infinite float wait. That is why zero is reported
        // here.
        if (m_Tree.Frequency == 0f) 
		{
            Dbg.ERROR_MSG("Behaviour Tree " + tree + " Frequency is set to 0");
        }
        // The player is the initial target; SearchForTarget replaces it within the first second.
        target = GameObject.FindGameObjectWithTag("Player");
        player = target;
        speakControl = this.gameObject.GetComponent<SpeakBubbleControl>();
        if (target == null)
        {
            Dbg.ERROR_MSG("Need to assign target");
        }

        // Requires exactly one scene object tagged MOBManager that carries a MOBManagement
        // component.
        manager = GameObject.FindGameObjectWithTag("MOBManager").GetComponent<MOBManagement>();
        petList = GetComponent<PetList>();

        terrainLoader = MasterDatabase.instance.terrain;
        world = terrainLoader.world;

        // In Mines and SimpleTerrian modes, pets and NPCs skip the mob search and choose only
        // between the player and pets.
        if (TerrainLoader.GlobalPersistence.Mode == WorldMode.Mines || TerrainLoader.GlobalPersistence.Mode == WorldMode.SimpleTerrian)
        {
            if (mobType == MobType.Pet || mobType == MobType.NPC)
            {
                onlyPlayerAsTarget = true;
            }
        }

        hunger = GetComponent<Hunger>();
        mount = GetComponent<Mount>();

        //check if object was looked by player
        StartCoroutine(CheckLookedBehaviour());
        // obstacle check
        StartCoroutine(ObstacleCheck());
        if (transform.name == "Shiva(Clone)")
        {
            // Started by name, unlike the coroutines around it.
            StartCoroutine("StartTryEarthQuake");
        }
        //check for fly at start   
        if (canFlyAtStart)
        {
            // FlyAtStart turns flying on only if the voxel two blocks below is not solid.
            StartCoroutine(FlyAtStart());
        }
        //setting target on fly
        StartCoroutine(SearchForTarget());

        if (transform.name == "GoldenSpider(Clone)")
        {
            // Golden spiders start counting immediately, which drives their name-label countdown,
            // their death effect and the spend-time decorators.
            StartCoroutine(SpendTimer());
        }

        if (transform.name == "AshkorePuppet(Clone)" || transform.name == "DragonPuppet(Clone)" || transform.name == "IceDragonPuppet(Clone)")
        {
            // Puppets keep near the DragonLord object that shares their parent, and destroy
            // themselves once it is gone.
            StartCoroutine(FollowDragonLord());
        }

        if (transform.name == "AngelGhosts(Clone)")
        {
            // AngelGhosts are pushed straight toward the player twice a second, in addition to the
            // tree.
            StartCoroutine(ThroughObstacles());
        }
		
		while (Application.isPlaying)
		{
			// Runs before the window check, so animations freeze on the same tick that AI updates
			// stop.
			CheckPauseAnimation();
            if (!Inventory.Instance.isWindowOpen())
            {
                // A false result, from being mounted or from the tree returning anything but
                // Running, ends this loop. The AI then stays idle until RestartAI.
                if (!AIUpdate()) break;
            }
            yield return new WaitForSeconds(1.0f / m_Tree.Frequency);
		}
    }
	
	//pause animation if the inventory opens
	public void CheckPauseAnimation()
	{
		// The isPaused flag ensures clip speeds change only on open/close transitions. On close,
		// every clip's speed is set back to 1, whatever it was before the pause.
		if(Inventory.Instance.isWindowOpen())
		{
			if(!isPaused)
			{
				foreach (AnimationState anim in animation)
				{
					anim.speed = 0f;
				} 
				isPaused = true;
			}
		}
		else
		{
			if(isPaused)
			{
				foreach (AnimationState anim in animation)
				{
					anim.speed = 1f;
				}
				isPaused = false;
			}
		}
	}
	
	//check if object was looked by player
    IEnumerator CheckLookedBehaviour()
    {
        // Once a second, flags the mob as stuck when it moved less than about 0.71 units (squared
        // distance under 0.5) while playing the same clip from lookedAnimations, Walk or Run by
        // default, at both samples. It then picks avoidDirection1 to the right, left or back,
        // which the Tick callbacks use to turn the mob.
        while (true)
        {
            oldposition = transform.position;
            oldanimation = string.Empty;
            // Records the first clip found playing in the component's iteration order, or an empty
            // string if none is playing.
            foreach (AnimationState anim in animation)
            {
                if (animation.IsPlaying(anim.name))
                {
                    oldanimation = anim.name;
                    break;
                }
                else oldanimation = string.Empty;
            }
            // One-second sampling window; the new position and clip are read after it.
            yield return new WaitForSeconds(1f);
            newposition = transform.position;
            newanimation = string.Empty;
            foreach (AnimationState anim in animation)
            {
                if (animation.IsPlaying(anim.name))
                {
                    newanimation = anim.name;
                    break;
                }
                else newanimation = string.Empty;
            }

            // Example: moving from (0,0,0) to (0.5,0,0.4) gives a squared distance of 0.41, which
            // counts as not moving; nothing counts while the inventory is open.
            if (Inventory.Instance.isWindowOpen() == false && (newposition - oldposition).sqrMagnitude < 0.5f)
            {
                // A match breaks out of the loop, so later entries cannot clear the flag; an entry
                // that does not match sets false and the search continues.
                foreach (string anim in lookedAnimations)
                {
                    if (newanimation == anim && newanimation == oldanimation)
                    {
                        // Half the time a stuck Shiva breaks the blocks in front of it instead of
                        // turning.
                        if (transform.name == "Shiva(Clone)" && UnityEngine.Random.value < 0.5f)
                        {
                            behaviourLooked = false;
                            BreakBlock();
                            break;
                        }
                            
                        behaviourLooked = true;

                        // Thresholds split the roll roughly into thirds: below 0.34 turns right,
                        // below 0.67 turns left, and anything else turns back.
                        float randomDir = UnityEngine.Random.value;
                        // Look right
                        if (randomDir < 0.34f)
                        {
                            // Scaling by direction.magnitude then normalizing leaves a unit
                            // vector, or a zero vector if direction is zero, which the Tick guards
                            // ignore.
                            this.avoidDirection1 = this.transform.right * this.direction.magnitude;
                            this.avoidDirection1.Normalize();
                        }
                        // Look left
                        else if (randomDir < 0.67f)
                        {
                            this.avoidDirection1 = -this.transform.right * this.direction.magnitude;
                            this.avoidDirection1.Normalize();
                        }
                        // Look back
                        else
                        {
                            this.avoidDirection1 = -this.transform.forward * this.direction.magnitude;
                            this.avoidDirection1.Normalize();
                            // Choosing to turn back adds an extra second before the next sample
                            // starts, so the mob keeps turning away for longer.
                            yield return new WaitForSeconds(1f);

                        }
                        break;
                    }
                    else
                        behaviourLooked = false;
                }
            }
            else
                behaviourLooked = false;

        }
    }
	
    //check if evade behaviour was a success
    public void CheckEvadeSuccess()
    {
        // Repeats the stuck test on demand, comparing against the last sample. Unity's Vector3
        // equality treats vectors within about 1e-5 as equal, so this requires the mob to have
        // essentially not moved since then.
        Vector3 curposition = transform.position;
        string curanimation = string.Empty;
        foreach (AnimationState anim in animation)
        {
            if (animation.IsPlaying(anim.name))
            {
                curanimation = anim.name;
                break;
            }
            else curanimation = string.Empty;
        }

        if (Inventory.Instance.isWindowOpen() == false && curposition == newposition)
        {
            foreach (string anim in lookedAnimations)
            {
                if (curanimation == anim && curanimation == newanimation)
                {
                    behaviourLooked = true;
                    break;
                }
                else
                    behaviourLooked = false;
            }
        }
        else
        {
            behaviourLooked = false;
        }
    }

    //for evade behavior
    private bool obstacle;
    private bool evading;

    /// <summary>
    /// Right-hand direction at the moment the wall was detected, used for facing while obstacle is
    /// set.
    /// </summary>
    private Vector3 avoidDirection;
    /// <summary>
    /// Direction chosen by CheckLookedBehaviour while behaviourLooked is set.
    /// </summary>
    private Vector3 avoidDirection1;
    /// <summary>
    /// Every 0.1 s, probes the voxel 1.5 units ahead at foot height and one block above; both solid
    /// counts as a wall. Example: a mob at (10.2, 5.0, 3.7) facing +z probes cells (10,5,5) and
    /// (10,6,5). Swimming and flying skip the probe.
    /// </summary>
    IEnumerator ObstacleCheck()
    {
        while (true)
        {
            Vector3i voxel = Vector3i.Floor((transform.forward * 1.5f) + transform.position);
            if (!motor.swimming.swimming && !motor.flying.flying)
            {
                if (world[voxel.X, voxel.Y, voxel.Z].IsSolid)
                {
                    if (world[voxel.X, voxel.Y + 1, voxel.Z].IsSolid)
                    {
                        obstacle = true;
                        // The avoid direction is chosen once per encounter, so the mob does not
                        // keep re-picking while it turns.
                        if (!evading)
                        {
                            avoidDirection = this.transform.right * this.direction.magnitude;
                            avoidDirection.Normalize();
                            evading = true;
                        }
                        // An extra half second after detecting a wall gives the mob time to turn
                        // before the next probe.
                        yield return new WaitForSeconds(0.5f);
                    }
                }
            }
            // The flags clear only when neither side is blocked by the same two-high test, so a
            // wall beside the mob keeps the avoidance active even after the front is clear. Both
            // side probes also return false while swimming or flying.
            if (!ObstacleRight() && !ObstacleLeft())
            {
                obstacle = false;
                evading = false;
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Returns whichever object is nearer pos, comparing squared distances. A null argument yields
    /// the other argument, which may itself be null. Ties go to mob2 because the comparison is
    /// strict.
    /// </summary>
    GameObject Closest(GameObject mob1, GameObject mob2, Vector3 pos)
    {
        if (mob1 == null) return mob2;
        if (mob2 == null) return mob1;

        var d1 = (mob1.transform.position - pos).sqrMagnitude;
        var d2 = (mob2.transform.position - pos).sqrMagnitude;

        return d1 < d2 ? mob1 : mob2;
    }

    //fly at start
    public void OnFallBeginFly()
    {
        // Runs the same delayed fly check as at start, on request.
        StartCoroutine(FlyAtStart());
    }
    IEnumerator FlyAtStart()
    {
        // The probe runs at the end of the current frame rather than immediately.
        yield return new WaitForEndOfFrame();
        if (FlyAtStartCheck())
        {
            motor.flying.flying = true;
            Dbg.DEBUG_MSG("Flying at start");
        }
    }

    /// <summary>
    /// Every second, recomputes target from candidates that depend on mobType, combining them with
    /// Closest so the nearest wins. Nothing happens if manager is null.
    /// </summary>
    IEnumerator SearchForTarget()
    {
        while (true)
        {
            if (manager != null)
            {
                GameObject pet = null;
                if (!onlyPlayerAsTarget)
                {
                    switch (mobType)
                    {
                        case MobType.Pet:
                            // The three named pets skip the mob search, so without collectable
                            // loot their target stays whatever it already was. Other pets pick the
                            // nearest Enemy, angry Animal or angry NPC.
                            GameObject loot = petList.closestLoot(transform.position);
                            if (transform.name != "Perseus(Clone)" && transform.name != "Slinki(Clone)" && transform.name != "Rabbit(Clone)")
                            {
                                target = manager.closest(transform.position, (go) =>
                                {
                                    // Animal and NPC candidates must carry a Health component,
                                    // because its angry flag is read directly.
                                    return go.CompareTag("Enemy") || (go.CompareTag("Animal") && go.GetComponent<Health>().angry) || (go.CompareTag("NPC") && go.GetComponent<Health>().angry);
                                });
                            }
                            // Loot competes with the chosen mob only if the inventory can take the
                            // item, data and count it carries.
                            if (loot != null)
                            {
								// BlockLoot keeps its component on a child, while other loot keeps
								// Loot on its root, hence the two lookups.
								if(loot.name == "BlockLoot(Clone)")
								{
									if (inventory.CanCollect(loot.GetComponentInChildren<BlockLoot>().item, loot.GetComponentInChildren<BlockLoot>().data, loot.GetComponentInChildren<BlockLoot>().count))
									{
										target = Closest(target, loot, transform.position);
									}
								}
								else
								{
									if (inventory.CanCollect(loot.GetComponent<Loot>().item, loot.GetComponent<Loot>().data, loot.GetComponent<Loot>().count))
									{
										target = Closest(target, loot, transform.position);
									}
								}
							}
                            break;
                        // NPCs choose the nearest of: an Enemy-tagged mob, the player, or a pet.
                        case MobType.NPC:
                            target = manager.closest(transform.position, (go) =>
                            {
                                return go.CompareTag("Enemy");
                            });
                            pet = PetList.closestPet(transform.position);
                            target = Closest(target, player, transform.position);
                            target = Closest(target, pet, transform.position);
                            break;
                        // Enemies choose the nearest of: an Animal or NPC mob, a pet, or the
                        // player.
                        case MobType.Enemy:
                            target = manager.closest(transform.position, (go) =>
                            {
                                return go.CompareTag("Animal") || go.CompareTag("NPC");
                            });
                            pet = PetList.closestPet(transform.position);
                            target = Closest(target, pet, transform.position);
                            target = Closest(target, player, transform.position);
                            break;
                        // Animals choose the nearest of: an Enemy or NPC mob, a pet, or the
                        // player.
                        case MobType.Animal:
                            target = manager.closest(transform.position, (go) =>
                            {
                                return go.CompareTag("Enemy") || go.CompareTag("NPC");
                            });
                            pet = PetList.closestPet(transform.position);
                            target = Closest(target, pet, transform.position);
                            target = Closest(target, player, transform.position);
                            break;
                    }
                }
                else
                {
                    // The current target stays in the comparison, so a previously chosen mob
                    // remains the target while it is nearer than both the pet and the player.
                    pet = PetList.closestPet(transform.position);
                    target = Closest(target, pet, transform.position);
                    target = Closest(target, player, transform.position);
                }
                
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    /// <summary>
    /// While mounted, zeroes movement input and returns false, which ends Start's loop. Otherwise
    /// it ticks the tree once and asks the loop to continue only while the tree is still Running.
    /// </summary>
    bool AIUpdate()
    {
        if (mount != null && mount.mounted)
        {
            motor.SetInputMoveDirection(3, Vector3.zero);
            return false;
        }

        return m_Tree.Tick() == BehaveResult.Running;
    }

    /// <summary>
    /// True when neither swimming nor flying and the voxel two below the floored position is empty.
    /// Example: y = 10.3 floors to 10, so the cell at y = 8 is checked.
    /// </summary>
    public bool FlyAtStartCheck()
    {
        Vector3i voxel = Vector3i.Floor(transform.position);
        if (!motor.swimming.swimming && !motor.flying.flying)
        {
            if (!world[voxel.X, voxel.Y - 2, voxel.Z].IsSolid)
            {
                return true;
            }
        }
        return false;
    }

    //get voxels
    public bool ObstacleRight()
    {
        // Same two-high wall test as ObstacleCheck, 1.5 units to the right; it returns false while
        // swimming or flying.
        Vector3i voxel = Vector3i.Floor((this.transform.right * 1.5f) + this.transform.position);
        if (!motor.swimming.swimming && !motor.flying.flying)
        {
            if (world[voxel.X, voxel.Y, voxel.Z].IsSolid)
            {
                if (world[voxel.X, voxel.Y + 1, voxel.Z].IsSolid)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Mirror of ObstacleRight, 1.5 units to the left.
    /// </summary>
    public bool ObstacleLeft()
    {
        Vector3i voxel = Vector3i.Floor((-this.transform.right * 1.5f) + this.transform.position);
        if (!motor.swimming.swimming && !motor.flying.flying)
        {
            if (world[voxel.X, voxel.Y, voxel.Z].IsSolid)
            {
                if (world[voxel.X, voxel.Y + 1, voxel.Z].IsSolid)
                {
                    return true;
                }
            }
        }
        return false;
    }



	
    /// <summary>
    /// StartCoroutine cannot start a coroutine on an inactive object, hence the activeSelf check.
    /// </summary>
    public void RestartAI()
    {
        if (this.gameObject.activeSelf) StartCoroutine(Start());
    }

    //Action that initilizes a animation, should be used in the Behaviour Tree
    public override BehaveResult InitStartAnimationAction(Tree sender)
    {
        // The string parameter is the clip name, cross-faded over 0.3 s. Any clip other than Walk
        // clears Chaseing, which stops the earthquake trigger.
        animation.CrossFade(sender.ActiveStringParameter, 0.3f);
		if (sender.ActiveStringParameter != "Walk")
		{
			this.Chaseing = false;
		}
        return BehaveResult.Running;
    }
    //Action that checks if the initilized animation is done, should be used in the Behaviour Tree
    public BehaveResult TickWaitAnimationAction(Tree sender)
    {
        // Succeeds as soon as the named clip is no longer playing.
        if (animation.IsPlaying(sender.ActiveStringParameter))
            return BehaveResult.Running;
        else
            return BehaveResult.Success;
    }

    //Action that initilizes the animation and lets if play once, should be used in the Behaviour Tree
    public override BehaveResult InitStartAnimationOnceAction(Tree sender)
    {
        // wrapMode is set on the Animation component as a whole and is not restored anywhere in
        // this class.
        animation.wrapMode = WrapMode.Once;
        animation.CrossFade(sender.ActiveStringParameter, 0.3f);
        return BehaveResult.Running;
    }
    //Action that checks if the initilized animation, played once, is done, should be used in the Behaviour Tree
    public BehaveResult TickWaitAnimationOnceAction(Tree sender)
    {
        // Same completion test as TickWaitAnimationAction.
        if (animation.IsPlaying(sender.ActiveStringParameter))
            return BehaveResult.Running;
        else
            return BehaveResult.Success;
    }

    //for walking AI
    public override BehaveResult InitWalkRandomDirAction(Tree sender)
    {
        // Picks a random horizontal unit heading. insideUnitCircle can return (0,0), which stays
        // zero after Normalize; the sqrMagnitude test then leaves direction zero and the mob
        // stands still. Example: maxForwardSpeed 4 with parameter 0.5 gives a vector of length 2.
        Vector2 circle = UnityEngine.Random.insideUnitCircle;
        circle.Normalize();
        direction = new Vector3(circle.x, 0, circle.y);
        if (direction.sqrMagnitude > 0.0001)
        {
            direction.Normalize();
            direction = direction * motor.movement.maxForwardSpeed * sender.ActiveFloatParameter;
            motor.lookat = Quaternion.LookRotation(direction);
        }	

        return BehaveResult.Running;
    }

    /// <summary>
    /// Avoidance changes only where the mob faces; the movement input stays the vector chosen in
    /// Init. The obstacle direction takes priority over the stuck direction.
    /// </summary>
    public override BehaveResult TickWalkRandomDirAction(Tree sender)
    {
        if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection);
        }
        else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection1);
        }

        motor.SetInputMoveDirection(3, direction);
		this.Chaseing = false;
        return BehaveResult.Running;
    }

    //for flying AI
    public BehaveResult InitFlyRandomDirAction(Tree sender)
    {
        // Adds a random unit vector times 1.5 to the previous, speed-scaled direction, so new
        // headings lean toward the old one. Example: a previous length of 6 outweighs the 1.5
        // random part. Climbing is capped by setting y to 0.4 before renormalizing.
        Vector3 v3 = UnityEngine.Random.onUnitSphere;
        direction += v3 * 1.5f;
        direction.Normalize();
        if (direction.y > 0.4f)
        {
            direction.y = 0.4f;
            direction.Normalize();
        }
        // When grounded or swimming, the vertical part is made non-negative so the mob rises
        // instead of diving.
        if(motor.grounded || motor.swimming.swimming)
        {
            direction.y = Mathf.Abs(direction.y);
        }
        direction.Normalize();
        // Final length is flySpeed times the node's float parameter.
        direction = direction * motor.flying.flySpeed * sender.ActiveFloatParameter;
        motor.lookat = Quaternion.LookRotation(direction);
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same facing priority as the walk tick, moving along the vector chosen at Init.
    /// </summary>
    public BehaveResult TickFlyRandomDirAction(Tree sender)
    {
        if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection);
        }
        else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection1);
        }
        

        motor.SetInputMoveDirection(3, direction);
        return BehaveResult.Running;
    }
    /// <summary>
    /// Same random blend as InitFlyRandomDirAction, but any vertical part is zeroed, so the heading
    /// always ends horizontal and altitude is kept.
    /// </summary>
    public override BehaveResult InitFlyRandomDirHorisontalAction(Tree sender)
    {
        Vector3 v3 = UnityEngine.Random.onUnitSphere;
        direction += v3 * 1.5f;
        direction.Normalize();
        if (direction.y > 0 || direction.y < 0)
        {
            direction.y = 0;
            direction.Normalize();
        }
        if (motor.grounded || motor.swimming.swimming)
        {
            direction.y = Mathf.Abs(direction.y);
        }
        direction.Normalize();
        direction = direction * motor.flying.flySpeed * sender.ActiveFloatParameter;
        motor.lookat = Quaternion.LookRotation(direction);
        return BehaveResult.Running;
    }
    /// <summary>
    /// Horizontal counterpart of TickFlyRandomDirAction.
    /// </summary>
    public override BehaveResult TickFlyRandomDirHorisontalAction(Tree sender)
    {
        if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection);
        }
        else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
        {
            motor.lookat = Quaternion.LookRotation(avoidDirection1);
        }
        

        motor.SetInputMoveDirection(3, direction);
        return BehaveResult.Running;
    }

    //general stop
    public override BehaveResult InitStopAction(Tree sender)
    {
        // Clearing the current velocity as well as the input stops the mob at once instead of
        // letting it coast.
        motor.SetInputMoveDirection(3, Vector3.zero);
        motor.movement.velocity = Vector3.zero;
        return BehaveResult.Success;
    }

    //must be called after failed action (like in random selector/until fail)!
    public override void Reset(Tree sender)
    {
        //nothing to reset
    }

    /// <summary>
    /// Ignores priority: each id is equally likely. Example: three ids give each a one-in-three
    /// chance; Range's integer upper bound is exclusive.
    /// </summary>
    public override int SelectTopPriority(Tree sender, params int[] ids)
    {
        int index = UnityEngine.Random.Range(0, ids.Length);
        return ids[index];
    }

    #region RepeaterDecorator

    //callback for the repeater decorator (its a floatdecorator)
    public BehaveResult InitRepeaterDecorator(Tree sender)
    {
        //if no counter for repeaterdecorator, initlize one
        if (!m_Counters.ContainsKey(sender.ActiveStringParameter))
        {
            m_Counters[sender.ActiveStringParameter] = 0;
        }

        //increment counter
        if (++m_Counters[sender.ActiveStringParameter] > sender.ActiveFloatParameter)
        {
            // Pre-increment: with parameter 3, the 1st to 3rd inits return Running and the 4th
            // returns Failure, until ResetRepeaterDecorator zeroes the key.
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    //callback when its child returns success
    public BehaveResult TickRepeaterDecorator(Tree sender)
    {
        // Always Running, so repetition ends only through the counter in Init.
        return BehaveResult.Running;
    }

    //callback after child has toggeled either success/fail
    public void ResetRepeaterDecorator(Tree sender)
    {
        //reset counter (so we start counting again after (maybe) restart of tree)
        m_Counters[sender.ActiveStringParameter] = 0;
    }
    #endregion

    //wait action
    public override BehaveResult InitWaitAction(Tree sender)
    {
        //set an timer, for this particular wait node
        m_Timer[sender.ActiveStringParameter] = Time.time;
        // Keyed by the node's string, so Tick must look up the same key that Init stored.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Example: parameter 2 with Init at time 10 keeps the node Running until time 12, then it
    /// succeeds.
    /// </summary>
    public override BehaveResult TickWaitAction(Tree sender)
    {
        //if our timer has not expired yet, return running state
        if (Time.time - m_Timer[sender.ActiveStringParameter] < sender.ActiveFloatParameter)
        {
            return BehaveResult.Running;
        }

        //else return success
        return BehaveResult.Success;
    }

    //durationdecorator init, sets timer
    public override BehaveResult InitDurationDecorator(Tree sender)
    {
        //set an timer, for this particular duration node
        m_Timer[sender.ActiveStringParameter] = Time.time;
        // Same keyed timer as the wait action.
        return BehaveResult.Running;
    }
    //deadline passed?
    public override BehaveResult TickDurationDecorator(Tree sender)
    {
        // Unlike the wait action, an expired deadline returns Failure, which ends the decorated
        // branch.
        if (Time.time - m_Timer[sender.ActiveStringParameter] < sender.ActiveFloatParameter)
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }



    //test whether mob can attack
    public bool CanAttack()
    {
        // Requires a target, a non-creative world, and the target within attackRange, compared
        // squared (3 becomes 9). The target must also lie inside the forward cone and have no
        // solid terrain between it and the mob.
        if (target == null) return false;

        if (TerrainLoader.Mode == WorldMode.Creative) return false;

        Vector3 toTarget = target.transform.position - transform.position;
        // too far?
        if (toTarget.sqrMagnitude > (attackRange * attackRange))
        {
            return false;
        }

        Vector3 forward = transform.forward;
        //vector3.dot 计算的是两个向量之间的点积（夹角余弦）
        float cos = Vector3.Dot(toTarget.normalized, forward);
        // A target at exactly the mob's position gives a zero vector and a cosine of 0, which
        // fails with the default 0.3.
        if (cos < attackForwardCosine)
        {
            //target not in front
            return false;
        }

        if (terrainLoader.RayCastForSolid(target.transform.position, transform.position))
        {
            return false;
        }

        return true;
    }
	
	/// <summary>
	/// Unlike CanAttack, this has no range limit. Only the forward cone and line of sight are
	/// checked, and line of sight is ignored when the first prefab's Homing is piercing, whichever
	/// prefab is later fired.
	/// </summary>
	public bool CanAttackFireball()
    {
		if(fireball.fireBalls.Length > 0)
		{
			if (target == null) return false;
			
			if (TerrainLoader.Mode == WorldMode.Creative) return false;

			Vector3 forward = transform.forward;
			Vector3 toTarget = target.transform.position - transform.position;
			//vector3.dot 计算的是两个向量之间的点积（夹角余弦）
			float cos = Vector3.Dot(toTarget.normalized, forward);
			if (cos < attackForwardCosine)
			{	
				//target not in front
				return false;
			}

			//it's a little bit tricky because penetrating attack while terrain may block us for attack
			if (terrainLoader.RayCastForSolid(target.transform.position, transform.position) && !(fireball.fireBalls[0].GetComponent<Homing>().piercingAttack))
			{	
				return false;
			}

			return true;
		}	
        return false;
    }

	public override BehaveResult InitRandomRotateAction(Tree sender)
    {
        // The local variable shadows the direction field, so the random-walk vector is unchanged
        // by this rotation.
        Vector3 direction = new Vector3(UnityEngine.Random.Range(-1.0f, 1.0f), 0, UnityEngine.Random.Range(-1.0f, 1.0f));
        motor.lookat = Quaternion.LookRotation(direction);
        return BehaveResult.Running;
    }

    // seeker AI

    //move toward target
    public override BehaveResult TickSeekTargetAction(Tree sender)
    {
        // Seeks the current target, facing it unless an obstacle or stuck flag supplies another
        // direction. It succeeds once CanAttack passes. A pet running its attack tree that has not
        // yet reached a target starts SpendTimer and returns to its main tree after 15 counted
        // seconds.
        Chaseing = true;
		if (this.mobType == MobType.Pet && attack_Tree != null && m_Tree == attack_Tree)
		{
			if (!findTarget)
			{
				if(!inSpendTimer)
				{
					// Started by name so StopAttackButton can stop it by name.
					StartCoroutine("SpendTimer");
					inSpendTimer = true;
				}
				else
				{
					// spendtimer increases by 1 after each one-second wait, so "more than 15" is
					// first true at the value 16.
					if (spendtimer > 15f)
					{
						StopAttackButton();
					}
				}
			}
		}
        // The local direction shadows the field. With y removed the vector is no longer unit
        // length, but it is used only for facing.
        Vector3 direction = target.transform.position - transform.position;
        direction.Normalize();
        if (!seekUpDown)
        {
            direction.y = 0;
		}
		
        if (obstacle == false && behaviourLooked == false)
        {
            if (direction.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(direction);
            }
        }
        else
        {
            if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection);
            }
            else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection1);
            }
        }
        // The mob always moves forward at full speed; steering happens only through lookat, so it
        // travels where it faces rather than straight at the target.
        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed);

        ChasingTalk();

        // Reaching attack position ends the seek with Success and clears Chaseing.
        if (CanAttack())
        {
			if (!findTarget)
			{
				findTarget = true;
			}
			Chaseing = false;
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

	/// <summary>
	/// Counts seconds. On every 30th count, if Shiva is chasing and a 50% roll passes, it plays
	/// three jumps 0.8 s apart, spawns an earthquake effect 1.5 units below each time, then returns
	/// to Walk and starts the player's earthquake. The 2.4 s of jumps are not counted, so
	/// successive chances are about 32.4 s apart.
	/// </summary>
	private IEnumerator StartTryEarthQuake()
	{
        int t = 0;
        while (true)
        {
            yield return new WaitForSeconds(1f);
            t++;
			if (t % 30 == 0 && Chaseing && transform.name == "Shiva(Clone)" && UnityEngine.Random.value < 0.5f) {
				animation.CrossFade("Jump", 0.3f);
					
				yield return new WaitForSeconds(0.8f);
				if (transform.name == "Shiva(Clone)" && earthQuakeEffect != null) {
					GameObject effect = Instantiate(earthQuakeEffect, new Vector3(transform.position.x, transform.position.y - 1.5f, transform.position.z), transform.rotation) as GameObject;
				}
						
				animation.CrossFade("Jump", 0.3f);
						
				yield return new WaitForSeconds(0.8f);
				if (transform.name == "Shiva(Clone)" && earthQuakeEffect != null) {
					GameObject effect = Instantiate(earthQuakeEffect, new Vector3(transform.position.x, transform.position.y - 1.5f, transform.position.z), transform.rotation) as GameObject;  
				}
						
				animation.CrossFade("Jump", 0.3f);
						
				yield return new WaitForSeconds(0.8f);
				if (transform.name == "Shiva(Clone)" && earthQuakeEffect != null) {
					GameObject effect = Instantiate(earthQuakeEffect, new Vector3(transform.position.x, transform.position.y - 1.5f, transform.position.z), transform.rotation) as GameObject;  
				}
						
				animation.CrossFade("Walk", 0.3f);
				// The player object must carry PlayerHealth.
				player.GetComponent<PlayerHealth>().StartEarthQuake(transform.position);
			}
		}
    }

    //move toward target
    public override BehaveResult TickDragonSeekTargetAction(Tree sender)
    {
        // Seeks like TickSeekTargetAction but also succeeds when the target is more than 5 units
        // higher. Example: mob at y 10 and target at y 15.5.
        Vector3 direction = target.transform.position - transform.position;

        direction.Normalize();
        if (!seekUpDown)
        {
            direction.y = 0;
        }

        if (obstacle == false && behaviourLooked == false)
        {
            motor.lookat = Quaternion.LookRotation(direction);
        }
        else
        {
            if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection);
            }
            else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection1);
            }
        }


        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed);

        ChasingTalk();

        if (CanAttack())
        {
            return BehaveResult.Success;
        }
        else if (target.transform.position.y > this.transform.position.y + 5f)
        {
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Never succeeds while a player exists, so a decorator or parent node has to end it; a missing
    /// player returns Success at once.
    /// </summary>
    public override BehaveResult TickSeekPlayerAction(Tree sender)
    {
        if (player == null) return BehaveResult.Success;
        Vector3 direction = player.transform.position - transform.position;
        direction.Normalize();
        if (!seekUpDown)
        {
            direction.y = 0;
        }

        if (obstacle == false && behaviourLooked == false)
        {
            motor.lookat = Quaternion.LookRotation(direction);
        }
        else
        {
            if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection);
            }
            else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection1);
            }
        }


        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed);
		
        return BehaveResult.Running;
    }
    /// <summary>
    /// Also succeeds once the player is more than 5 units above the mob.
    /// </summary>
    public override BehaveResult TickDragonSeekPlayerAction(Tree sender)
    {
        if (player == null) return BehaveResult.Success;
        Vector3 direction = player.transform.position - transform.position;
        direction.Normalize();
        if (!seekUpDown)
        {
            direction.y = 0;
        }

        if (obstacle == false && behaviourLooked == false)
        {
            motor.lookat = Quaternion.LookRotation(direction);
        }
        else
        {
            if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection);
            }
            else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection1);
            }
        }


        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed);

        if (player.transform.position.y > this.transform.position.y + 5f)
        {
            return BehaveResult.Success;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    //just rotate against target, hard pass through!
    public BehaveResult InitLookAtTargetAction(Tree sender)
    {
        // Pass-through init; the facing happens in the tick.
        return BehaveResult.Running;
    }

    public BehaveResult TickLookAtTargetAction(Tree sender)
    {
        // Turns toward the target without moving, and succeeds once the target is gone.
        if (target == null) return BehaveResult.Success;
        Vector3 direction = target.transform.position - transform.position;
        if (!seekUpDown)
        {
            direction.y = 0;
        }
        motor.lookat = Quaternion.LookRotation(direction);

        return BehaveResult.Running;
    }

    //look at the player
    public override BehaveResult InitFacePlayerAction(Tree sender)
    {
        return BehaveResult.Running;
    }

    //just rotate against player, hard pass through!
    public override BehaveResult TickFacePlayerAction(Tree sender)
    {
        // Turns toward the player without moving, and succeeds once the player is gone.
        if (player == null) return BehaveResult.Success;
        Vector3 direction = player.transform.position - transform.position;
        if (!seekUpDown)
        {
            direction.y = 0;
        }
        motor.lookat = Quaternion.LookRotation(direction);

        return BehaveResult.Running;
    }

    //decorator to check if world is creative
    public override BehaveResult TickWhileNotCreativeDecorator(Tree sender)
    {
        // Fails in creative mode, which cuts off the decorated branch.
        if (TerrainLoader.Mode == WorldMode.Creative)
        {
            return BehaveResult.Failure;
        }
        else
        {
            return BehaveResult.Running;
        }
    }

    //decorator to check target is in range
    public override BehaveResult TickWhileTargetNotInRangeDecorator(Tree sender)
    {
        // Keeps its child running while the target is farther than the float parameter; parameter
        // 10 compares against 100 squared. A missing target also keeps it running.
        if (target == null) return BehaveResult.Running;
        float dist = (target.transform.position - transform.position).sqrMagnitude;
        if (dist < sender.ActiveFloatParameter * sender.ActiveFloatParameter)
        {
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    //decorator to check player is in range
    public override BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender)
    {
        // Player version of the range decorator above, with the same null behaviour.
        if (player == null) return BehaveResult.Running;
        float dist = (player.transform.position - transform.position).sqrMagnitude;
        if (dist < sender.ActiveFloatParameter * sender.ActiveFloatParameter)
        {
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Pet-tagged targets count as well as the player.
    /// </summary>
    public override BehaveResult TickWhileTargetIsPlayerDecorator(Tree sender)
    {
        if (target == null) return BehaveResult.Failure;
        if (target.CompareTag("Player") || target.CompareTag("Pet"))
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    /// <summary>
    /// Running while the target carries one of the three mob tags.
    /// </summary>
    public override BehaveResult TickWhileTargetIsMobDecorator(Tree sender)
    {
        if (target == null) return BehaveResult.Failure;
        if (target.CompareTag("Enemy") || target.CompareTag("NPC") || target.CompareTag("Animal"))
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Running while the target is loot, which pets choose in SearchForTarget.
    /// </summary>
    public override BehaveResult TickWhileTargetIsLootDecorator(Tree sender)
    {
        if (target == null) return BehaveResult.Failure;
        if (target.CompareTag("Loot"))
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Running until Health reports death.
    /// </summary>
    public override BehaveResult TickWhileAliveDecorator(Tree sender)
    {
        if (!health.IsDead())
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    public override BehaveResult InitIsAliveAction(Tree sender)
    {
        return BehaveResult.Running;
    }

    /// <summary>
    /// One-shot alive check: Success if alive, otherwise Failure.
    /// </summary>
    public override BehaveResult TickIsAliveAction(Tree sender)
    {
        if (!health.IsDead())
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Decorator form of CanAttack.
    /// </summary>
    public override BehaveResult TickIfCanAttackDecorator(Tree sender)
    {
        if (CanAttack())
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Running only while strictly inside the range; a target exactly at the parameter distance
    /// fails.
    /// </summary>
    public override BehaveResult TickWhileTargetInRangeDecorator(Tree sender)
    {
        if (target == null) return BehaveResult.Failure;
        float dist = (target.transform.position - transform.position).sqrMagnitude;
        if (dist >= sender.ActiveFloatParameter * sender.ActiveFloatParameter)
        {
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Player version of the in-range decorator.
    /// </summary>
    public override BehaveResult TickWhilePlayerInRangeDecorator(Tree sender)
    {
        if (player == null) return BehaveResult.Failure;
        float dist = (player.transform.position - transform.position).sqrMagnitude;
        if (dist >= sender.ActiveFloatParameter * sender.ActiveFloatParameter)
        {
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// The parameter is a fraction of maxHealth. Example: maxHealth 200 with parameter 0.25 keeps
    /// running while curHealth is at least 50.
    /// </summary>
    public override BehaveResult TickWhileHealthDecorator(Tree sender)
    {
        if (health.curHealth >= health.maxHealth * sender.ActiveFloatParameter)
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    /// <summary>
    /// Exact complement of TickWhileHealthDecorator for the same parameter.
    /// </summary>
    public override BehaveResult TickWhileNotHealthDecorator(Tree sender)
    {
        if (health.curHealth < health.maxHealth * sender.ActiveFloatParameter)
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    //evade AI

    public override BehaveResult InitEvadeTargetAction(Tree sender)
    {
        return BehaveResult.Running; 
    }

    //move away from the target
    public override BehaveResult TickEvadeTargetAction(Tree sender)
    {
        // Faces away from the target, subject to the usual avoidance priority, and moves forward
        // at full speed. A string parameter of "Once" makes a single tick succeed; any other value
        // keeps it running.
        Vector3 direction = -target.transform.position + transform.position;
        direction.Normalize();
        if (!seekUpDown)
        {
            direction.y = 0;
        }
        
        if (obstacle == false && behaviourLooked == false)
        {
            motor.lookat = Quaternion.LookRotation(direction);
        }
        else
        {
            if (obstacle == true && avoidDirection.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection);
            }
            else if (behaviourLooked == true && avoidDirection1.sqrMagnitude > 0.001f)
            {
                motor.lookat = Quaternion.LookRotation(avoidDirection1);
            }
        }

        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed);

        AvoidTalk();

        if (sender.ActiveStringParameter == "Once")
            return BehaveResult.Success;
        else
            return BehaveResult.Running;
    }

    //Action attack! Use it together with a seek in a sequence task
    public override BehaveResult InitAttackAction(Tree sender)
    {
        // Damage is applied once, during Init, and the result is Success even when no attack was
        // possible, so a sequence continues. Example: attackDamage 10, hungerDamage 0.5 and
        // Hardcore mode give -10 x 0.5 x 2 = -10.
        if (CanAttack())
        {
            HealthBase t = target.GetComponent<HealthBase>();
            if (t != null)
            {
                float adjustedDamge = -attackDamage;
                if (hunger != null)
                {
                    adjustedDamge *= hunger.hungerDamage;
                }
                if (TerrainLoader.Mode == WorldMode.Hardcore)
                {
                    adjustedDamge *= 2f;
                }
                t.Attacked(adjustedDamge, health, null, InvEffect.Identifier.NormalDamage);
                // Death is checked immediately after the hit, so kill speech and the analytics
                // event fire only for the killing blow.
                if (t.IsDead())
                {
                    //根据浣熊与沙漠蝎的攻击目标不同，每在攻击一次并杀死攻击目标，来修改其说话内容
                    KillTalk();
                    Analytics.LogEvent("Killed", "by:" + this.gameObject.name, "what:" + target.gameObject.name);
                    
                }
                
                if (attackParticles != null)
                {
                    GameObject particles = Instantiate(attackParticles, this.particlesSpawnPoint.position, this.transform.rotation) as GameObject;
                }
            }
        }
        return BehaveResult.Success;
    }

    /// <summary>
    /// The string parameter selects the attack, and every branch returns Success. Fireball and
    /// Fireball2 use prefab 0 or 1 with FireballSettings values. BigBall and SmallBall use prefab 0
    /// or 1 with the prefab's own Homing values. MagicBlast damages everything nearby; Heal
    /// restores health; Carrot drops prefab 0 near the player.
    /// </summary>
    public override BehaveResult InitAttackWizardAction(Tree sender)
    {
        if (sender.ActiveStringParameter == "Fireball" && CanAttackFireball())
        {
            if (fireball.fireBalls.Length > 0)
            {
                int i = 0;
                GameObject homing = Instantiate(fireball.fireBalls[i], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing homingHomingComponent = homing.GetComponent<Homing>();
                homingHomingComponent.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage[i], gameObject, PetNames.Type.Length);
            }
        }
        else if (sender.ActiveStringParameter == "Fireball2" && CanAttackFireball())
        {
            if (fireball.fireBalls.Length > 0)
            {
                // Index 1 requires at least two entries in both fireBalls and demage.
                int j = 1;
                GameObject fireBall2 = Instantiate(fireball.fireBalls[j], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing homingHomingComponent2 = fireBall2.GetComponent<Homing>();
                homingHomingComponent2.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage[j], gameObject, PetNames.Type.Length);
            }
        }
        else if (sender.ActiveStringParameter == "BigBall" && CanAttackFireball())
        {
            if (fireball.fireBalls.Length > 0)
            {
                int i = 0;
                GameObject homing = Instantiate(fireball.fireBalls[i], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing home = homing.GetComponent<Homing>();
                home.InitSettings(target.transform, health, home.speed, home.rotationSpeed, home.explosionRadius, home.explosionDamage, gameObject, PetNames.Type.Length);
                Dbg.DEBUG_MSG(gameObject.name + "使用大球");
            }
          
        }
        else if (sender.ActiveStringParameter == "SmallBall" && CanAttackFireball())
        {
            if (fireball.fireBalls.Length > 0)
            {
                int i = 1;
                GameObject homing = Instantiate(fireball.fireBalls[i], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing home = homing.GetComponent<Homing>();
                home.InitSettings(target.transform, health, home.speed, home.rotationSpeed, home.explosionRadius, home.explosionDamage, gameObject, PetNames.Type.Length);
                Dbg.DEBUG_MSG(gameObject.name + "使用小球");
            }
        }
        else if (sender.ActiveStringParameter == "MagicBlast")
        {
            if (blastEffect != null)
            {
                GameObject blast = Instantiate(blastEffect, new Vector3(this.transform.position.x, this.transform.position.y + this.effectOffset, this.transform.position.z), this.transform.rotation) as GameObject;
                blast.transform.parent = this.gameObject.transform;
            }
            Vector3 explosionPos = transform.position;
            // Everything whose collider overlaps the sphere is considered, with no tag filter.
            // Components are looked up on the collider's own object.
            Collider[] colliders = Physics.OverlapSphere(explosionPos, attackRange);
            foreach (Collider hit in colliders)
            {
                Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPos);
                float distance = Vector3.Distance(closestPoint, explosionPos);

                //  Calc damage based on distance - explosion effect
                float damage = 1f - Mathf.Clamp01(distance / attackRange);
                // Linear falloff from the collider's nearest bounds point. Example: attackRange 5,
                // attackDamage 10 and a point 2 units away give (1 - 0.4) x 10 = 6.
                damage *= attackDamage;

                //  We need to make make sure we're not damaging ourselves
                Health enemyHealth = hit.GetComponent<Health>();
                PlayerHealth targethealth = hit.GetComponent<PlayerHealth>();
                if (enemyHealth != null && enemyHealth.gameObject != this.gameObject)
                {
                    enemyHealth.Attacked(-damage, health, null, InvEffect.Identifier.Magic);
                }
                if (targethealth != null)
                {
                    targethealth.GetAttacked(-damage);
                }
            }
        }
        else if (sender.ActiveStringParameter == "Heal")
        {
            if (healEffect != null)
            {
                GameObject heal = Instantiate(healEffect, new Vector3(this.transform.position.x, this.transform.position.y + this.effectOffset, this.transform.position.z), this.transform.rotation) as GameObject;
                heal.transform.parent = this.gameObject.transform;
            }
            // The node's float parameter is the amount passed to AddjustCurrentHealth.
            health.AddjustCurrentHealth(sender.ActiveFloatParameter);
        }
        else if (sender.ActiveStringParameter == "Carrot" && fireball.fireBalls.Length > 0)
        {
            int i = 0;
            // The point lies 4 to 7 units from the player, horizontally at the player's height.
            // Example: an inner offset of length 1.5 becomes 5.5. The projectile still homes on
            // target, not necessarily the player.
            Vector2 unitCircle = UnityEngine.Random.insideUnitCircle * 3f;
            Vector2 dv2 = unitCircle.normalized * (4f + unitCircle.magnitude);
            Vector3 point_pos = new Vector3(dv2.x, 0f, dv2.y) + player.transform.position;
            GameObject homing = Instantiate(fireball.fireBalls[i], point_pos, transform.rotation) as GameObject;
            Homing homingHomingComponent = homing.GetComponent<Homing>();
            homingHomingComponent.InitSettings(target.transform, health, homingHomingComponent.speed, 
                                               homingHomingComponent.rotationSpeed, homingHomingComponent.explosionRadius, 
                                                homingHomingComponent.explosionDamage, gameObject, PetNames.Type.Length);
            Dbg.DEBUG_MSG(gameObject.name + "使用胡萝卜");
        }
        return BehaveResult.Success;
    }
    

    public override BehaveResult InitAttackMechRocketAction(Tree sender)
    {
		// The launch itself runs in a coroutine; the node succeeds at once.
		StartCoroutine(LaunchRocket());
        return BehaveResult.Success;
    }
	
	/// <summary>
	/// Hides fireballModel for one second and then shows it again, whether or not a missile was
	/// launched. A launch picks a random prefab, deals demage[rand] + attackDamage, and consumes
	/// one Rockets item.
	/// </summary>
	IEnumerator LaunchRocket()
	{	
		int rockets = rocketsCount;
		
        if (CanAttackFireball() && rockets > 0)
        {
            if (fireball.fireBalls.Length != 0)
            {
                int rand = UnityEngine.Random.Range(0, fireball.fireBalls.Length);
                fireballModel.SetActive(false);
                GameObject homing = Instantiate(fireball.fireBalls[rand], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing homingHomingComponent = homing.GetComponent<Homing>();
                homingHomingComponent.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage[rand] + attackDamage, gameObject, PetNames.Type.Length);
				inventory.Consume("Rockets", 0, 1);
                Dbg.DEBUG_MSG("Homing missile launched");
            }
        }
		
		yield return new WaitForSeconds (1);
        fireballModel.SetActive(true);
	}

    public override BehaveResult TickWhileHaveRocketsDecorator(Tree sender)
    {
		// Running while at least one rocket is in the inventory.
		int rockets = rocketsCount;
		
		if (rockets < 1)
		{
			 return BehaveResult.Failure;
		}
        return BehaveResult.Running;
    }

    public override BehaveResult InitAttackSnowballsAction(Tree sender)
    {
        // The throw happens 0.3 s later in the coroutine; the node succeeds at once.
        StartCoroutine(ThrowSnowball());
        return BehaveResult.Success;
    }
	
	IEnumerator ThrowSnowball()
	{	
		// The ball model is shown during a 0.3 s wind-up. It is hidden again only if the throw
		// happens, so it stays visible when CanAttackFireball fails.
		fireballModel.SetActive(true);
		
		yield return new WaitForSeconds (0.3f);
		
        if (CanAttackFireball())
        {
            if (fireball.fireBalls.Length != 0)
            {
                int rand = UnityEngine.Random.Range(0, fireball.fireBalls.Length);
                GameObject ball = Instantiate(fireball.fireBalls[rand], fireball.spawnPoint.position, transform.rotation) as GameObject;
                Homing homing = ball.GetComponent<Homing>();
                // hunger.type is passed when a Hunger component exists; otherwise
                // PetNames.Type.Length is passed.
                if (hunger == null)
                {
                    homing.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage[rand] + attackDamage, gameObject, PetNames.Type.Length);
                }
                else
                {
                    homing.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, fireball.demage[rand] + attackDamage, gameObject, hunger.type);
                }
                fireballModel.SetActive(false);
            }
        }
		
		yield return new WaitForSeconds (1);
	}

    //jump towards target action
    public override BehaveResult InitJumpTowardTargetAction(Tree sender)
    {
        // Plays the clip named by the string parameter and triggers the motor's automatic jump;
        // steering happens in the tick.
        animation.CrossFade(sender.ActiveStringParameter, 0.3f);
        motor.SetInputJumpAuto();
        return BehaveResult.Running;
    }

    //deprecated, use the next one
    public override BehaveResult InitJumpAction(Tree sender)
    {
        // Triggers the jump and succeeds at once, without an animation.
        motor.SetInputJumpAuto();
        return BehaveResult.Success;
    }

    /// <summary>
    /// Faces the target and moves forward at maxForwardSpeed times the float parameter; 1.5 gives
    /// one and a half times normal speed.
    /// </summary>
    public override BehaveResult TickJumpTowardTargetAction(Tree sender)
    {
        Vector3 direction = target.transform.position - transform.position;
        if (!seekUpDown)
        {
            direction.y = 0;
        }
        motor.lookat = Quaternion.LookRotation(direction);

        direction.Normalize();

        motor.SetInputMoveDirection(3, motor.transform.forward * motor.movement.maxForwardSpeed * sender.ActiveFloatParameter);

        return BehaveResult.Running;
    }

    /// <summary>
    /// The string parameter may be a path; only the part after the last '/' is parsed as a MOBTypes
    /// name. Example: "Mobs/Spider" gives "Spider", and a string without '/' is used whole. The
    /// float parameter is the spawn count or the cap. Always returns Running.
    /// </summary>
    public override BehaveResult InitSpawnChildAction(Tree sender)
    {
        if (spawnEnable)
        {
            if (spawnChildAtOnce)
            {
                Vector3 spawnCenter = transform.position;
                if (spawnAroundPlayer)
                {
                    spawnCenter = player.transform.position;
                }
                Vector2 v2 = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(this.childRange, this.childRange + 2f);
                Vector3 pos = new Vector3(v2.x, this.childOffset, v2.y) + spawnCenter;
                int splitchar = sender.ActiveStringParameter.LastIndexOf("/") + 1;
                string id = sender.ActiveStringParameter.Substring(splitchar);
                float amount = sender.ActiveFloatParameter;
                MOBTypes type = Helper.ParseEnum<MOBTypes>(id);
                // The float count runs the loop up to the next whole number, so 2.5 spawns three
                // children.
                for (int i = 0; i < amount; i++)
                {
                    // Coordinates are truncated toward zero by the int casts, unlike
                    // Vector3i.Floor used elsewhere; x = -1.5 becomes -1. AddChild records each
                    // spawned object.
                    manager.ForceSpawn(new Vector3i((int)pos.x, (int)pos.y, (int)pos.z), type, -1, AddChild, Quaternion.identity, true);
                    if (spiderSpawnEffect != null)
                    {
                        GameObject prefab = Instantiate(spiderSpawnEffect, new Vector3(pos.x, pos.y, pos.z), Quaternion.identity) as GameObject;

                    }
                }
            }
            else
            {
                // Destroyed children compare equal to null in Unity, so they are dropped before
                // counting.
                children = children.Where(c => c != null).ToList();
                // At most one spawn per call while the living count is below the parameter.
                if (children.Count < sender.ActiveFloatParameter)
                {

                    Vector3 spawnCenter = transform.position;
                    if (spawnAroundPlayer)
                    {
                        spawnCenter = player.transform.position;
                    }
                    Vector2 v2 = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(this.childRange, this.childRange + 2f);
                    Vector3 pos = new Vector3(v2.x, this.childOffset, v2.y) + spawnCenter;
                    int splitchar = sender.ActiveStringParameter.LastIndexOf("/") + 1;
                    string id = sender.ActiveStringParameter.Substring(splitchar);
                    float amount = sender.ActiveFloatParameter;
                    MOBTypes type = Helper.ParseEnum<MOBTypes>(id);
                    // Clone names are matched against id + "(Clone)", so a child of the same type
                    // blocks a new spawn.
                    if (!spawnSameIdChild)
                    {
                        for (int i = 0; i < children.Count; i++)
                        {
                            if (children[i].name == id + "(Clone)")
                            {
                                Dbg.DEBUG_MSG("Tryed to spawn children what allready exist (abort): " + children[i].name);
                                return BehaveResult.Running;
                            }
                        }

                    }
                    manager.ForceSpawn(new Vector3i((int)pos.x, (int)pos.y, (int)pos.z), type, -1, AddChild, Quaternion.identity, true);
                    if (spiderSpawnEffect != null)
                    {
                        // Unlike the all-at-once branch, this effect is placed 2.5 units lower.
                        GameObject prefab = Instantiate(spiderSpawnEffect, new Vector3(pos.x, pos.y - 2.5f, pos.z), Quaternion.identity) as GameObject;

                    }
                }
            }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Callback handed to ForceSpawn that records each spawned child.
    /// </summary>
    private void AddChild(GameObject child)
    {
        children.Add(child);
    }



    /// <summary>
    /// Unity calls OnDisable before destroying a component, so children are also killed when this
    /// mob is destroyed.
    /// </summary>
    public void OnDisable()
    {
        OnDestory();
    }

    /// <summary>
    /// Sends AddjustCurrentHealth(-10000) to each surviving child; children without a receiver are
    /// left alone because of DontRequireReceiver.
    /// </summary>
    public void OnDestory()
    {
        foreach (var v in children)
        {
            if (v != null)
                v.SendMessage("AddjustCurrentHealth", -10000, SendMessageOptions.DontRequireReceiver);
        }
    }

    //destroy
    public override BehaveResult InitDestroyAction(Tree sender)
    {
        // Destroying the object also stops its coroutines.
        Destroy(this.gameObject);
        return BehaveResult.Success;
    }

	/// <summary>
	/// Reference comparison, so it is true only when the target is the very object stored in
	/// player.
	/// </summary>
	public bool IsPlayer()
    {
        if (target == player)
            return true;

        return false;
    }

    //notify death
    public override BehaveResult InitNotifyDeathAction(Tree sender)
    {
        // Counts as a player kill when the mob's last target was the player or a pet.
        bool playerkill = false;
        if (target == player || PetList.IsPet(target))
        {
            playerkill = true;
        }

        health.NotifyDeath(playerkill);

        return BehaveResult.Success;
    }


 

    public override BehaveResult InitAdjustExperienceAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public override BehaveResult InitPetExperienceAction(Tree sender)
    {
        return BehaveResult.Success;
    }

    public override BehaveResult InitPetLoseExperienceAction(Tree sender)
    {
        // The base behaviour runs first; LostExp is then sent to components on this object only,
        // if any handle it.
        base.InitPetLoseExperienceAction(sender);
        gameObject.SendMessage("LostExp", SendMessageOptions.DontRequireReceiver);
        return BehaveResult.Success;
    }

    public override BehaveResult InitDieEffectAction(Tree sender)
    {
        // Runs the effect on MasterDatabase so the coroutine survives this object being destroyed
        // right after, for example by InitDestroyAction.
        MasterDatabase.instance.StartCoroutine(SpawnDeath());
        return BehaveResult.Success;
    }

    IEnumerator SpawnDeath()
    {
        GameObject effect = null;
        // A golden spider that lived at least 30 counted seconds uses the spider death effect
        // instead of dieEffect.
        if (transform.name == "GoldenSpider(Clone)" && spendtimer >= 30)
        {
            effect = Instantiate(spiderDieEffect, new Vector3(this.transform.position.x, this.transform.position.y + this.effectOffset, this.transform.position.z), this.transform.rotation) as GameObject;
        }
        else if (dieEffect != null)
        {
            effect = Instantiate(dieEffect, new Vector3(this.transform.position.x, this.transform.position.y + this.effectOffset, this.transform.position.z), this.transform.rotation) as GameObject;
            
        }

        // The effect is activated 0.1 s after it is created, if it still exists.
        yield return new WaitForSeconds(0.1f);
        if (effect != null)
        {
            effect.SetActive(true);
        }
    }

    //decorator to check if the object got hit
    private float previoushealth;
    /// <summary>
    /// Running while health has not dropped since the previous tick, and Failure on the tick where
    /// it dropped. previoushealth is updated on both paths, so each hit fails exactly one tick.
    /// Example: a drop from 50 to 40 fails once, then runs again at 40.
    /// </summary>
    public override BehaveResult TickWhileNotHitDecorator(Tree sender)
    {
        if (health.curHealth >= previoushealth && instantHitAnimation == false || health.curHealth >= previoushealth && instantHitAnimation == true)
        {
            previoushealth = health.curHealth;
            return BehaveResult.Running;
        }
        previoushealth = health.curHealth;
        return BehaveResult.Failure;
    }
    //decorator to check if the object has been hit, but only when angry
    public override BehaveResult TickWhileNotAngryDecorator(Tree sender)
    {
        // Running until Health becomes angry.
        if (!health.angry)
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Running only while Health is angry.
    /// </summary>
    public override BehaveResult TickWhileAngryDecorator(Tree sender)
    {
        if (health.angry)
        {
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Condition-style decorator returning Success or Failure rather than Running.
    /// </summary>
    public BehaveResult TickIfFlyingDecorator(Tree sender)
    {
        if (motor.flying.flying == true)
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Inverse of TickIfFlyingDecorator.
    /// </summary>
    public BehaveResult TickIfNotFlyingDecorator(Tree sender)
    {
        if (motor.flying.flying == true)
        {
            return BehaveResult.Failure;
        }
        return BehaveResult.Success;
    }

    /// <summary>
    /// Success when the target is more than 5 units above the mob.
    /// </summary>
    public override BehaveResult TickIfTargetHighDecorator(Tree sender)
    {
        if (target.transform.position.y > this.transform.position.y + 5f)
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Same height test against the player, failing if there is no player.
    /// </summary>
    public override BehaveResult TickIfPlayerHighDecorator(Tree sender)
    {
        if (player == null) return BehaveResult.Failure;
        if (player.transform.position.y > this.transform.position.y + 5f)
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// The float parameter is the success probability; 0.25 succeeds about a quarter of the time.
    /// </summary>
    public BehaveResult TickIfRandomDecorator(Tree sender)
    {
        if (UnityEngine.Random.value < sender.ActiveFloatParameter)
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Swimming counts as grounded.
    /// </summary>
    public BehaveResult TickIfGroundedDecorator(Tree sender)
    {
        if (motor.grounded || motor.swimming.swimming)
        {
            return BehaveResult.Success;
        }
        return BehaveResult.Failure;
    }

    //stuff below are less usefull

    public override BehaveResult InitSendMessageAction(Tree sender)
    {
        // Invokes the method named by the string parameter on this object and all its children.
        // With default options, Unity logs an error when nothing receives it.
        BroadcastMessage(sender.ActiveStringParameter);
        return BehaveResult.Success;
    }

    public BehaveResult InitFlyAction(Tree sender)
    {
        // seekUpDown lets the seek and face actions keep the vertical part of their directions
        // while flying.
        motor.flying.flying = true;
        seekUpDown = true;
        return BehaveResult.Success;
    }

    //enable breath
    public BehaveResult InitEnableBreathAction(Tree sender)
    {
        // bool.Parse accepts "True" or "False" in any letter case and throws on anything else.
        breathEffect.SetActive(bool.Parse(sender.ActiveStringParameter));
        return BehaveResult.Success;
    }

    public BehaveResult InitStopFlyingAction(Tree sender)
    {
        // Reverses InitFlyAction and flattens the stored heading so the mob faces horizontally.
        motor.flying.flying = false;
        seekUpDown = false;
        direction.y = 0f;
        motor.lookat = Quaternion.LookRotation(direction);
        return BehaveResult.Success;
    }

    public override BehaveResult InitTeleportToTargetAction(Tree sender)
    {
        // The float parameter is the minimum distance from the target.
        Teleport(sender.ActiveFloatParameter);
        return BehaveResult.Success;
    }

    /// <summary>
    /// The destination is chosen now, on a ring of radius to radius + 2 around the target's current
    /// position at the target's height. The actual move happens half a second later.
    /// </summary>
    public void Teleport(float radius)
    {
        Vector2 v2 = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(radius, radius + 2f);
        Vector3 pos = new Vector3(v2.x, 0f, v2.y) + target.transform.position;
        StartCoroutine(_TeleportTo(pos));
    }

    /// <summary>
    /// Same delayed move, to a given position.
    /// </summary>
    public void TeleportTo(Vector3 pos)
    {
        StartCoroutine(_TeleportTo(pos));
    }
	
	/// <summary>
	/// Parented to the mob, so the effect follows it once the mob moves.
	/// </summary>
	public void SpawnTeleportEffect()
	{
		if (teleportEffect != null)
        {
			GameObject blast = Instantiate(teleportEffect, new Vector3(this.transform.position.x, this.transform.position.y + this.teleportEffectOffset, this.transform.position.z), this.transform.rotation) as GameObject;
			blast.transform.parent = this.gameObject.transform;
        }
	}

    /// <summary>
    /// The effect starts before the half-second wait and, being parented, travels with the mob when
    /// it jumps to pos.
    /// </summary>
    IEnumerator _TeleportTo(Vector3 pos)
    {
		SpawnTeleportEffect();
		
        yield return new WaitForSeconds(0.5f);
        gameObject.transform.position = pos;
        if (target != null)
        {
            Vector3 dir = target.transform.position;
            if (!seekUpDown)
            {
                dir.y = 0f;
            }
            motor.lookat = Quaternion.LookRotation(dir);
        }
    }

    /// <summary>
    /// Unlike Teleport, this move is immediate. It places the mob on a ring of radius parameter to
    /// parameter + 2 around the player.
    /// </summary>
    public override BehaveResult InitTeleportToPlayerAction(Tree sender)
    {
		SpawnTeleportEffect();
        Vector2 v2 = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(sender.ActiveFloatParameter, sender.ActiveFloatParameter + 2f);
        Vector3 pos = new Vector3(v2.x, 0f, v2.y) + player.transform.position;
        gameObject.transform.position = pos;

        Vector3 direction = player.transform.position;
        if (!seekUpDown)
        {
            direction.y = 0f;
        }
        motor.lookat = Quaternion.LookRotation(direction);
        return BehaveResult.Success;
    }
		

	//for all kind of talking

    private void ChasingTalk()
    {
        // Chooses the speech by the target's tag; targets with other tags produce no speech.
        if (speakControl != null)
        {
            if (target.CompareTag("Enemy") || target.CompareTag("Animal") ||
                target.CompareTag("Player") || target.CompareTag("NPC") || target.CompareTag("Pet"))
            {
                speakControl.AttackSpeak();
            }
            else if (target.CompareTag("Loot"))
            {
                speakControl.CollectLootSpeak();
            }
        }
    }

    private void KillTalk()
    {
        if (speakControl != null)
        {
            speakControl.KillSpeak();             
        }
    }

    private void AvoidTalk()
    {
        if (speakControl != null)
        {
            speakControl.ScarySpeak();
        }
    }

    public override BehaveResult InitAnimateWizardAction(Tree sender)
    {
        // The wizard clip plays on the second animation, and Idle returns it to "Idle" after 1.5
        // s.
        secondCharAnimation.CrossFade(sender.ActiveStringParameter, 0.3f);
        StartCoroutine(Idle());
        return BehaveResult.Running;
    }
    /// <summary>
    /// Succeeds once the wizard clip has stopped.
    /// </summary>
    public BehaveResult TickWaitAnimateWizardAction(Tree sender)
    {
        if (secondCharAnimation.IsPlaying(sender.ActiveStringParameter))
            return BehaveResult.Running;
        else
            return BehaveResult.Success;
    }
    IEnumerator Idle()
    {
        yield return new WaitForSeconds(1.5f);
        secondCharAnimation.CrossFade("Idle", 0.3f);
    }

    /// <summary>
    /// Running while the target exists and its Health is not dead. Any exception, such as a target
    /// without Health, is treated like a dead target. Both failure paths return the pet to its main
    /// tree.
    /// </summary>
    public BehaveResult TickWhileTargetAliveDecorator(Tree sender)
    {
        try
        {
            if (target != null && !(target.GetComponent<Health>().IsDead()))
            {
                return BehaveResult.Running;
            }
            StopAttackButton();
            return BehaveResult.Failure;
        }
        catch
        {
            StopAttackButton();
            return BehaveResult.Failure;
        }
        
    }

    /// <summary>
    /// Places the mob 3 units in front of the player, facing back along the player's reverse
    /// forward direction, flattened unless seekUpDown is set.
    /// </summary>
    public void TeleportToPlayer()
    {
		SpawnTeleportEffect();
        Vector2 v2 = -player.transform.forward;
        Vector3 pos = player.transform.position + player.transform.forward * 3f;
        gameObject.transform.position = pos;

        Vector3 direction = -player.transform.forward;
        if (!seekUpDown)
        {
            direction.y = 0f;
        }
        motor.lookat = Quaternion.LookRotation(direction);
    }

    /// <summary>
    /// Does nothing if no Enemy-tagged mob exists. Otherwise it targets the nearest one, switches
    /// to the attack tree and resets it so it starts from the root on the next tick.
    /// </summary>
    public void UseAttackButton()
    {
        if (attack_Tree != null)
        {
            if (manager.closest(transform.position, (go) =>
                                {
                                    return go.CompareTag("Enemy");
                                }) == null)
            {
                return;
            }
            target = manager.closest(transform.position, (go) =>
                            {
                                return go.CompareTag("Enemy");
                            });
            m_Tree = attack_Tree;
            m_Tree.Reset();       
        }
        else
        {
            Notify.Notification("该宠物无法攻击！", Color.red, 2f);
        }
    }

    /// <summary>
    /// Restarts target searching, returns to the main tree from its root, and stops the
    /// name-started SpendTimer so the 15-second give-up timer begins fresh next time.
    /// </summary>
    public void StopAttackButton()
    {
        StartCoroutine(SearchForTarget());
        m_Tree = main_Tree;
        m_Tree.Reset();
        StopCoroutine("SpendTimer");
        inSpendTimer = false;
    }

    /// <summary>
    /// Halts movement and animation, teleports in front of the player, repeats the fly check for
    /// flyers, then leaves attack mode.
    /// </summary>
    public void UseBackButton()
    {
        motor.SetInputMoveDirection(3, Vector3.zero);
        motor.movement.velocity = Vector3.zero;
        animation.Stop();
        TeleportToPlayer();
        if (canFlyAtStart)
        {
            StartCoroutine(FlyAtStart());
        }
        StopAttackButton();
    }

    public void StopBackButton()
    {

    }


    //counts the seconds since the spider was born
    private float spendtimer;
    /// <summary>
    /// Counts up to 150 in one-second steps, starting from 0 on every start. While a golden
    /// spider's mother (GiantVariantSpider) exists during the first 30 seconds, the label shows a
    /// countdown. The first pass replaces "lv 1" with the text for 30 seconds; later passes replace
    /// the previous number, for example 30 with 29. From 30 onward the label is rebuilt from the
    /// object name without "(Clone)".
    /// </summary>
    IEnumerator SpendTimer()
    {
        spendtimer = 0;
        while (spendtimer < 150)
        {
            if (transform.name == "GoldenSpider(Clone)" && manager.gameObject.transform.Find("GiantVariantSpider(Clone)") != null && spendtimer < 30)
            {
                if (health.nameLabel.text.Contains("lv 1"))
                {
                    health.nameLabel.text = health.nameLabel.text.Replace("lv 1", (30 - spendtimer).ToString() + "秒后自动死亡");
                }
                else
                {
                    health.nameLabel.text = health.nameLabel.text.Replace((31 - spendtimer).ToString(), (30 - spendtimer).ToString());
                }
            }
            if (transform.name == "GoldenSpider(Clone)" && spendtimer >= 30)
            {
                string mobName = gameObject.name.Replace("(Clone)", string.Empty);
                health.nameLabel.text = T.Mobs(mobName);
            }
            yield return new WaitForSeconds(1);
            spendtimer++;
        }
    }

    //attack mother
    public BehaveResult TickDieForMotherAction(Tree sender)
    {
        // While the mother exists and this mob still has health, fires prefab 0 at the mother
        // carrying all of its current health as damage, then sets its own health to 0. The local
        // target shadows the field.
        if (manager.gameObject.transform.Find("GiantVariantSpider(Clone)") != null && health.curHealth > 0)
        {
            int i = 0;
            GameObject target = manager.gameObject.transform.Find("GiantVariantSpider(Clone)").gameObject;
            Health gianthealth = target.GetComponent<Health>();
            GameObject homing = Instantiate(fireball.fireBalls[i], fireball.spawnPoint.position, transform.rotation) as GameObject;
            Homing homingHomingComponent = homing.GetComponent<Homing>();
            homingHomingComponent.InitSettings(target.transform, health, fireball.speed, fireball.rotationSpeed, fireball.radius, health.curHealth, gameObject, PetNames.Type.Length);
            health.curHealth = 0;
            Dbg.DEBUG_MSG(gameObject.name + "使用火球");
            return BehaveResult.Success;
        }
		return BehaveResult.Failure;
    }

	//decorator to check if this has spend certain amount of time 
	public BehaveResult TickWhileSpendTimeDecorator(Tree sender)
	{
		// Fails until spendtimer reaches the parameter; with 30, it runs from the 30th counted
		// second on.
		if (this.spendtimer < sender.ActiveFloatParameter)
		{
			return BehaveResult.Failure;
		}
		else
		{
			return BehaveResult.Running;
		}
	}

	//just the opposite of the one above
	public BehaveResult TickWhileNotSpendTimeDecorator(Tree sender)
	{
		// Runs only before spendtimer reaches the parameter.
		if (this.spendtimer < sender.ActiveFloatParameter)
		{
			return BehaveResult.Running;
		}
		else
		{
			return BehaveResult.Failure;
		}
	}

	//check all the players near shiva
	public BehaveResult TickShivaEarthQuakeAction(Tree sender)
	{
		// Starts the player's earthquake when Shiva is within 30 units of the player.
		if (transform.name == "Shiva(Clone)" && Vector3.Distance(player.transform.position, transform.position) < 30f) {
			player.GetComponent<PlayerHealth>().StartEarthQuake(transform.position);
			return BehaveResult.Success;
		}
		return BehaveResult.Failure;
	}

	//sends effect when earth quake occured
	public BehaveResult TickEarthQuakeEffectAction(Tree sender)
	{
		// Spawns the earthquake effect 1.5 units below Shiva.
		if (transform.name == "Shiva(Clone)" && earthQuakeEffect != null) {
			GameObject effect = Instantiate(earthQuakeEffect, new Vector3(transform.position.x, transform.position.y - 1.5f, transform.position.z), transform.rotation) as GameObject;
			return BehaveResult.Success;
		}
		return BehaveResult.Failure;
	}

    //for break block action
    public void BreakBlock()
    {
        // Clears a box in Shiva's local axes: 13 columns across (-6 to 6), 7 rows from one below
        // to five above, and 8 cells forward, 728 samples in all. Blocks with id 2 are skipped. In
        // the lowest row, solid blocks are kept. Beds are removed through removeBed, and all
        // changes are applied in a single Modify call.
        if (transform.name == "Shiva(Clone)")
        {
            Vector3 pos = transform.position;
            if (breakBlockEffect != null)
            {
                GameObject effect = Instantiate(breakBlockEffect, transform.position + transform.forward * 4, transform.rotation) as GameObject;
                // The sound plays only when NGUI's global mute is off.
                if (!NGUITools.mute)
                {
                    effect.audio.Play();
                }
            }
			
			// The comparer merges samples that floor to the same cell, which can happen because
			// the axes are rotated.
			Dictionary<Vector3i, Block> blocksDestroyed = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
			
			for (int i = -6; i < 7; i++)
			{
				for (int j = -1; j < 6; j++)
				{
					for (int k = 0; k < 8; k++)
					{
						Vector3 newPos = pos + transform.right * i + transform.forward * k + transform.up * j;
						Vector3i newPv = Vector3i.Floor(newPos);
						Block block = world[newPv.X, newPv.Y, newPv.Z];
						if (block.id != 2)
						{
							if (j == -1 && block.IsSolid)
							{
								continue;
							}
							else if (!blocksDestroyed.ContainsKey(newPv))
							{
								blocksDestroyed.Add(newPv, new Block(BlockTypes.None));
								if (world[newPv.X, newPv.Y, newPv.Z].type.id == BlockTypes.Bed.id)
								{
									world.removeBed(newPv);
								}
							}
								
						}
					}
				}
			}
			
			MasterDatabase.instance.terrain.world.Modify(blocksDestroyed);
        }
    }

    /// <summary>
    /// Finds DragonLord(Clone) among its siblings once. Every second it teleports back whenever it
    /// drifts more than 40 units away, comparing squared distances against 1600. When the
    /// DragonLord is destroyed, Unity's null check on the cached Transform ends the loop and the
    /// puppet destroys itself.
    /// </summary>
    IEnumerator FollowDragonLord()
    {
        Transform dragonLord = transform.parent.Find("DragonLord(Clone)");
        while (dragonLord != null)
        {
            if (Vector3.SqrMagnitude(transform.position - dragonLord.position) > 40f * 40f)
            {
                TeleportToDragonLord();
            }
            yield return new WaitForSeconds(1f);
        }

        if (dragonLord == null)
        {
            Destroy(gameObject);
        }
    }

    public void TeleportToDragonLord()
    {
        Transform dragonLord = transform.parent.Find("DragonLord(Clone)");
        if (dragonLord != null)
        {
            SpawnTeleportEffect();
            // The integer overload of Random.Range excludes its upper bound, so the distance is 3,
            // 4, 5 or 6 units, at the DragonLord's height.
            Vector2 v2 = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(3, 7);
            Vector3 pos = new Vector3(v2.x + dragonLord.position.x, dragonLord.position.y, v2.y + dragonLord.position.z);
            gameObject.transform.position = pos;
        }

    }

    //move straight toward the player
    IEnumerator ThroughObstacles()
    {
        while (true)
        {
            Vector3i voxel = Vector3i.Floor(transform.position);
            if (world[voxel].id != 2)
            {
                Vector3 dir = (player.transform.position - transform.position).normalized;
                motor.SetInputMoveDirection(3, dir);
                motor.movement.velocity = dir * motor.movement.maxForwardSpeed;
            }

            yield return new WaitForSeconds(0.5f);
        }
    }
    
}
