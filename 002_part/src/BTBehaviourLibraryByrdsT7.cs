/// <summary>
/// Runs a fixed behaviour tree for one agent, advancing it one step per Tick call and keeping each
/// node's progress in fields between calls. Tick stores the agent and data, then Tick0 descends
/// through a chain of TickN methods that form sequences, decorators, leaf actions and four nested
/// trees (ref6, ref8, ref15, ref16), and each finished node rewinds its own part through the
/// matching ResetN. Actions and decorators are not evaluated here: nodes call sender.TickAgent and
/// sender.ResetAgent with a numeric ID. Those methods dispatch to delegates installed by
/// SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back to the agent
/// when none is set. A Reset requested while a tick is in progress is held until that tick returns.
/// </summary>
public class BTBehaviourLibraryByrdsT7 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float argument of the TickAgent or ResetAgent call in progress, exposed as
	/// ActiveFloatParameter so the called forward can read it; TickAgent sets it back to 0 when it
	/// finishes.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Agent of the Tick or Reset call in progress; it is set on entry to those methods and nulled
	/// before they return, so nested trees ticked through sender.ActiveAgent see it only during
	/// that call.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	private Behave.Runtime.Tree activeReferenceTree;

	/// <summary>
	/// Resources.Time taken at the start of the most recent Tick; nothing in this class resets it.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was assigned most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it and defers itself instead of
	/// rewinding nodes in the middle of an evaluation.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset that arrived during a tick; Tick reads it after Tick0 returns and performs
	/// the reset then.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Init flag of the most recent TickAgent call, exposed as TickInit; unlike activeID it is not
	/// cleared when the call ends.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each node ID has three delegates: an init forward (AIF/DIF) consulted only on the first tick
	/// after a reset, a tick forward (ATF/DTF) consulted on every tick, and a reset forward
	/// (ARF/DRF). A null delegate means the agent is used instead. This triple belongs to ID 9,
	/// which ReflectForwards binds under the name StopAction.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;

	private Behave.Runtime.TickForward ATFStop;

	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.TickForward AIFWait;

	private Behave.Runtime.TickForward ATFWait;

	private Behave.Runtime.ResetForward ARFWait;

	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFWalkRandomDir;

	private Behave.Runtime.TickForward ATFWalkRandomDir;

	private Behave.Runtime.ResetForward ARFWalkRandomDir;

	private Behave.Runtime.TickForward AIFStopFlying;

	private Behave.Runtime.TickForward ATFStopFlying;

	private Behave.Runtime.ResetForward ARFStopFlying;

	private Behave.Runtime.TickForward AIFFlyRandomDir;

	private Behave.Runtime.TickForward ATFFlyRandomDir;

	private Behave.Runtime.ResetForward ARFFlyRandomDir;

	private Behave.Runtime.TickForward AIFEvadeTarget;

	private Behave.Runtime.TickForward ATFEvadeTarget;

	private Behave.Runtime.ResetForward ARFEvadeTarget;

	private Behave.Runtime.TickForward AIFDieEffect;

	private Behave.Runtime.TickForward ATFDieEffect;

	private Behave.Runtime.ResetForward ARFDieEffect;

	private Behave.Runtime.TickForward AIFNotifyDeath;

	private Behave.Runtime.TickForward ATFNotifyDeath;

	private Behave.Runtime.ResetForward ARFNotifyDeath;

	private Behave.Runtime.TickForward AIFAdjustExperience;

	private Behave.Runtime.TickForward ATFAdjustExperience;

	private Behave.Runtime.ResetForward ARFAdjustExperience;

	private Behave.Runtime.TickForward AIFDestroy;

	private Behave.Runtime.TickForward ATFDestroy;

	private Behave.Runtime.ResetForward ARFDestroy;

	private Behave.Runtime.TickForward AIFFly;

	private Behave.Runtime.TickForward ATFFly;

	private Behave.Runtime.ResetForward ARFFly;

	/// <summary>
	/// From here the triples belong to the decorator IDs 14 to 21; TickAgent and ResetAgent treat
	/// them exactly like the action triples above.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;

	private Behave.Runtime.TickForward DTFDuration;

	private Behave.Runtime.ResetForward DRFDuration;

	private Behave.Runtime.TickForward DIFIfGrounded;

	private Behave.Runtime.TickForward DTFIfGrounded;

	private Behave.Runtime.ResetForward DRFIfGrounded;

	private Behave.Runtime.TickForward DIFWhileAlive;

	private Behave.Runtime.TickForward DTFWhileAlive;

	private Behave.Runtime.ResetForward DRFWhileAlive;

	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;

	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;

	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;

	private Behave.Runtime.TickForward DIFIfNotFlying;

	private Behave.Runtime.TickForward DTFIfNotFlying;

	private Behave.Runtime.ResetForward DRFIfNotFlying;

	private Behave.Runtime.TickForward DIFIfFlying;

	private Behave.Runtime.TickForward DTFIfFlying;

	private Behave.Runtime.ResetForward DRFIfFlying;

	private Behave.Runtime.TickForward DIFIfRandom;

	private Behave.Runtime.TickForward DTFIfRandom;

	private Behave.Runtime.ResetForward DRFIfRandom;

	private Behave.Runtime.TickForward DIFWhileTargetInRange;

	private Behave.Runtime.TickForward DTFWhileTargetInRange;

	private Behave.Runtime.ResetForward DRFWhileTargetInRange;

	/// <summary>
	/// Index of the child the root sequence is running: 0 for the Tick1 branch, 1 for the ref16
	/// tree; Reset0 returns it to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN flag records that node N has been ticked since its last reset; ResetN returns at
	/// once while its flag is false, so rewinding never reaches the agent or nested trees of nodes
	/// that did not run.
	/// </summary>
	private bool rst0;

	private bool rst1;

	/// <summary>
	/// Child index of the sequence in Tick2: 0 runs Tick3, 1 runs Tick11.
	/// </summary>
	private int idx2;

	private bool rst2;

	private bool rst3;

	/// <summary>
	/// Child index of the three-step sequence in Tick4: 0 runs Tick5, 1 runs Tick7, 2 runs Tick9.
	/// </summary>
	private int idx4;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	private bool rst8;

	private bool rst9;

	private bool rst10;

	private bool rst11;

	/// <summary>
	/// Child index of the sequence in Tick12: 0 runs the action in Tick13, 1 runs Tick14.
	/// </summary>
	private int idx12;

	private bool rst12;

	private bool rst13;

	private bool rst14;

	private bool rst15;

	private bool rst16;

	/// <summary>
	/// Calls Core.Init, then base.Init with the agent, and binds forwards from the agent by the
	/// names listed in ReflectForwards only when reflectAgent is true; with false, every TickAgent
	/// call falls back to sender.ActiveAgent until forwards are installed.
	/// </summary>
	internal BTBehaviourLibraryByrdsT7(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with forwards always reflected from the agent.
	/// </summary>
	internal BTBehaviourLibraryByrdsT7(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Node number last passed to SetActiveComponent; -1 until the first tick, and not cleared when
	/// a tick ends.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// ID of the TickAgent or ResetAgent call in progress, -1 between calls.
	/// </summary>
	private int activeID = -1;

	/// <summary>
	/// Every node in this tree passes string.Empty, so this stays empty unless TickAgent or
	/// ResetAgent is called from elsewhere with another string.
	/// </summary>
	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Readable and writable through ActiveContext; Reset sets it back to Unknown.
	/// </summary>
	private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;

	private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;

	private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;

	/// <summary>
	/// Each initN flag is passed as the init argument of TickAgent for node N, so that node's init
	/// forward is consulted only on the first tick after a reset; the node clears the flag when it
	/// reports Running, and ResetN sets it true again.
	/// </summary>
	private bool init1 = true;

	private bool init3 = true;

	private bool init5 = true;

	/// <summary>
	/// Nested trees, one instance per node that embeds them: ref6 under the IfNotFlyingDecorator
	/// node 5, ref8 under the IfFlyingDecorator node 7, ref15 under the IfFlyingDecorator node 14,
	/// and ref16 as the root sequence's second step. Each is created with its parameterless
	/// constructor as a field initializer, so every instance of this tree gets its own copies.
	/// </summary>
	private BTBehaviourLibraryByrdsT9 ref6 = new BTBehaviourLibraryByrdsT9();

	private bool init7 = true;

	private BTBehaviourLibraryByrdsT10 ref8 = new BTBehaviourLibraryByrdsT10();

	private bool init9 = true;

	private bool init10 = true;

	private bool init11 = true;

	private bool init13 = true;

	private bool init14 = true;

	private BTBehaviourLibraryByrdsT8 ref15 = new BTBehaviourLibraryByrdsT8();

	private BTBehaviourLibraryByrdsT0 ref16 = new BTBehaviourLibraryByrdsT0();

	/// <summary>
	/// Builds the tree without an agent: base.Init is not called and no forwards are bound, so node
	/// calls fall back to sender.ActiveAgent unless forwards are installed afterwards.
	/// </summary>
	internal BTBehaviourLibraryByrdsT7() : base()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Enum type that names the action IDs; the LastTickedAction property casts through the same
	/// enum.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryByrds.ActionType);
		}
	}

	public override bool TickActive
	{
		get
		{
			return this.tickActive;
		}
	}

	public override int ActiveContext
	{
		get
		{
			return (int)this.activeContext;
		}
		set
		{
			this.activeContext = (BLBehaviourLibraryByrds.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 10f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return this.activeID;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	public override int LastTicked
	{
		get
		{
			return this.lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int)this.lastTickedAction;
		}
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
			// Mirrors the value into lastTicked, so LastTicked reports this action until a
			// decorator is assigned.
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)this.lastTickedDecorator;
		}
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value;
			// Overwrites lastTicked as well, so LastTicked reports the decorator until the next
			// action is assigned.
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	public override float LastTickTime
	{
		get
		{
			return this.lastTickTime;
		}
	}

	public override string Name
	{
		get
		{
			return "FLYING/RavenBehaviour";
		}
	}

	public override string ToString()
	{
		return this.Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return this.init;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	public override int DataSize
	{
		get
		{
			return 420;
		}
	}

	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Records the node currently being ticked and, for the four nodes that wrap nested trees (6,
	/// 8, 15 and 16), exposes that tree through ActiveReferenceTree; any other number clears it.
	/// Every TickN calls this before anything else, so after a tick it names the last node whose
	/// TickN started, for example 10 when the IfRandomDecorator branch has just ticked the Fly
	/// action.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id)
		{
		case 6:
		{
			this.activeReferenceTree = this.ref6;
			break;
		}
		case 8:
		{
			this.activeReferenceTree = this.ref8;
			break;
		}
		case 15:
		{
			this.activeReferenceTree = this.ref15;
			break;
		}
		case 16:
		{
			this.activeReferenceTree = this.ref16;
			break;
		}
		default:
		{
			this.activeReferenceTree = null;
			break;
		}
		}
	}

	/// <summary>
	/// Publishes agent, data and tick time only for the duration of Tick0, then clears agent and
	/// data again before any deferred reset runs. The returned value is Tick0's result even when
	/// the deferred Reset then rewinds every node, so a caller can get Running and still find the
	/// tree back at its start.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A Reset that came in while Tick0 ran, for example from a forward called during the tick,
		// only set resetRequest; it is carried out here with the same agent and data, after
		// tickActive is false so it is not deferred again.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Rewinds the whole tree through Reset0, which cascades only into nodes whose rst flag is set,
	/// and clears the last-ticked action, decorator and context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Rewinding now would change indexes and init flags beneath TickN methods that are still
		// on the stack, so the request is only recorded and Tick performs it afterwards.
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
	}

	/// <summary>
	/// Evaluates one action or decorator by ID on behalf of the node methods, which always call it
	/// on their sender. The ID and parameters are published through ActiveID, ActiveStringParameter
	/// and ActiveFloatParameter while the forward runs and cleared afterwards; TickInit keeps the
	/// init flag.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 9:
		{
			// Pattern shared by every case: on the first tick after a reset the init forward may
			// veto with Failure, and then the tick forward is skipped; any other init result is
			// ignored, and the tick forward, or the agent's own Tick if none is set, supplies the
			// result. Example: init is true, AIFStop returns Success, ATFStop returns Running, so
			// the result is Running.
			if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStop != null)
			{
				result = this.ATFStop(sender);
			}
			else
			{
				// Without a tick forward the agent receives the sender, whose ActiveID still holds
				// this ID during the call.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 11:
		{
			if (init && this.AIFWait != null && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFWait != null)
			{
				result = this.ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 8:
		{
			if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStartAnimation != null)
			{
				result = this.ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 12:
		{
			if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFWalkRandomDir != null)
			{
				result = this.ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 10:
		{
			if (init && this.AIFStopFlying != null && this.AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFStopFlying != null)
			{
				result = this.ATFStopFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 6:
		{
			if (init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFFlyRandomDir != null)
			{
				result = this.ATFFlyRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 4:
		{
			if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFEvadeTarget != null)
			{
				result = this.ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 3:
		{
			if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFDieEffect != null)
			{
				result = this.ATFDieEffect(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 7:
		{
			if (init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFNotifyDeath != null)
			{
				result = this.ATFNotifyDeath(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 1:
		{
			if (init && this.AIFAdjustExperience != null && this.AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFAdjustExperience != null)
			{
				result = this.ATFAdjustExperience(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 2:
		{
			if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFDestroy != null)
			{
				result = this.ATFDestroy(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 5:
		{
			if (init && this.AIFFly != null && this.AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.ATFFly != null)
			{
				result = this.ATFFly(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// Decorator IDs follow the same init, tick and fallback rule as actions; what the
		// decorator's Success, Failure or Running means is decided by the calling TickN.
		case 14:
		{
			if (init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFDuration != null)
			{
				result = this.DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 16:
		{
			if (init && this.DIFIfGrounded != null && this.DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFIfGrounded != null)
			{
				result = this.DTFIfGrounded(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 19:
		{
			if (init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFWhileAlive != null)
			{
				result = this.DTFWhileAlive(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 21:
		{
			if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFWhileTargetNotInRange != null)
			{
				result = this.DTFWhileTargetNotInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 17:
		{
			if (init && this.DIFIfNotFlying != null && this.DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFIfNotFlying != null)
			{
				result = this.DTFIfNotFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 15:
		{
			if (init && this.DIFIfFlying != null && this.DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFIfFlying != null)
			{
				result = this.DTFIfFlying(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 18:
		{
			if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFIfRandom != null)
			{
				result = this.DTFIfRandom(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 20:
		{
			if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if (this.DTFWhileTargetInRange != null)
			{
				result = this.DTFWhileTargetInRange(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		default:
		{
			// Any ID other than 1 to 12 and 14 to 21 is logged together with its value and
			// reported as Failure.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		}
		// Cleared on every path, including the init veto and the invalid-ID case, so ActiveID
		// reads -1 outside a call.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator by ID: its reset forward if one is set, otherwise the agent's
	/// Reset. ResetN methods call it whenever a node that reached the agent is rewound.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 9:
		{
			if (this.ARFStop != null)
			{
				this.ARFStop(sender);
				// This early return clears only activeID; the string and float parameters keep the
				// values set above until the next TickAgent or ResetAgent call.
				this.activeID = -1;
				return;
			}
			break;
		}
		case 11:
		{
			if (this.ARFWait != null)
			{
				this.ARFWait(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 8:
		{
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 12:
		{
			if (this.ARFWalkRandomDir != null)
			{
				this.ARFWalkRandomDir(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 10:
		{
			if (this.ARFStopFlying != null)
			{
				this.ARFStopFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 6:
		{
			if (this.ARFFlyRandomDir != null)
			{
				this.ARFFlyRandomDir(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 4:
		{
			if (this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 3:
		{
			if (this.ARFDieEffect != null)
			{
				this.ARFDieEffect(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 7:
		{
			if (this.ARFNotifyDeath != null)
			{
				this.ARFNotifyDeath(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 1:
		{
			if (this.ARFAdjustExperience != null)
			{
				this.ARFAdjustExperience(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 2:
		{
			if (this.ARFDestroy != null)
			{
				this.ARFDestroy(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 5:
		{
			if (this.ARFFly != null)
			{
				this.ARFFly(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 14:
		{
			if (this.DRFDuration != null)
			{
				this.DRFDuration(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 16:
		{
			if (this.DRFIfGrounded != null)
			{
				this.DRFIfGrounded(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 19:
		{
			if (this.DRFWhileAlive != null)
			{
				this.DRFWhileAlive(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 21:
		{
			if (this.DRFWhileTargetNotInRange != null)
			{
				this.DRFWhileTargetNotInRange(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 17:
		{
			if (this.DRFIfNotFlying != null)
			{
				this.DRFIfNotFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 15:
		{
			if (this.DRFIfFlying != null)
			{
				this.DRFIfFlying(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 18:
		{
			if (this.DRFIfRandom != null)
			{
				this.DRFIfRandom(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		case 20:
		{
			if (this.DRFWhileTargetInRange != null)
			{
				this.DRFWhileTargetInRange(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		}
		// Reached for IDs without a reset forward and for unknown IDs, which here, unlike in
		// TickAgent, go to the agent without an error being logged.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}

	/// <summary>
	/// Installs, or with null removes, the init forward of one ID; for an ID with no field it
	/// returns false and changes nothing, so a caller can detect a wrong ID.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 9:
		{
			this.AIFStop = init;
			break;
		}
		case 11:
		{
			this.AIFWait = init;
			break;
		}
		case 8:
		{
			this.AIFStartAnimation = init;
			break;
		}
		case 12:
		{
			this.AIFWalkRandomDir = init;
			break;
		}
		case 10:
		{
			this.AIFStopFlying = init;
			break;
		}
		case 6:
		{
			this.AIFFlyRandomDir = init;
			break;
		}
		case 4:
		{
			this.AIFEvadeTarget = init;
			break;
		}
		case 3:
		{
			this.AIFDieEffect = init;
			break;
		}
		case 7:
		{
			this.AIFNotifyDeath = init;
			break;
		}
		case 1:
		{
			this.AIFAdjustExperience = init;
			break;
		}
		case 2:
		{
			this.AIFDestroy = init;
			break;
		}
		case 5:
		{
			this.AIFFly = init;
			break;
		}
		case 14:
		{
			this.DIFDuration = init;
			break;
		}
		case 16:
		{
			this.DIFIfGrounded = init;
			break;
		}
		case 19:
		{
			this.DIFWhileAlive = init;
			break;
		}
		case 21:
		{
			this.DIFWhileTargetNotInRange = init;
			break;
		}
		case 17:
		{
			this.DIFIfNotFlying = init;
			break;
		}
		case 15:
		{
			this.DIFIfFlying = init;
			break;
		}
		case 18:
		{
			this.DIFIfRandom = init;
			break;
		}
		case 20:
		{
			this.DIFWhileTargetInRange = init;
			break;
		}
		default:
		{
			return false;
		}
		}
		return true;
	}

	/// <summary>
	/// Same contract as SetInitForward for the tick forwards that TickAgent calls on every tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 9:
		{
			this.ATFStop = tick;
			break;
		}
		case 11:
		{
			this.ATFWait = tick;
			break;
		}
		case 8:
		{
			this.ATFStartAnimation = tick;
			break;
		}
		case 12:
		{
			this.ATFWalkRandomDir = tick;
			break;
		}
		case 10:
		{
			this.ATFStopFlying = tick;
			break;
		}
		case 6:
		{
			this.ATFFlyRandomDir = tick;
			break;
		}
		case 4:
		{
			this.ATFEvadeTarget = tick;
			break;
		}
		case 3:
		{
			this.ATFDieEffect = tick;
			break;
		}
		case 7:
		{
			this.ATFNotifyDeath = tick;
			break;
		}
		case 1:
		{
			this.ATFAdjustExperience = tick;
			break;
		}
		case 2:
		{
			this.ATFDestroy = tick;
			break;
		}
		case 5:
		{
			this.ATFFly = tick;
			break;
		}
		case 14:
		{
			this.DTFDuration = tick;
			break;
		}
		case 16:
		{
			this.DTFIfGrounded = tick;
			break;
		}
		case 19:
		{
			this.DTFWhileAlive = tick;
			break;
		}
		case 21:
		{
			this.DTFWhileTargetNotInRange = tick;
			break;
		}
		case 17:
		{
			this.DTFIfNotFlying = tick;
			break;
		}
		case 15:
		{
			this.DTFIfFlying = tick;
			break;
		}
		case 18:
		{
			this.DTFIfRandom = tick;
			break;
		}
		case 20:
		{
			this.DTFWhileTargetInRange = tick;
			break;
		}
		default:
		{
			return false;
		}
		}
		return true;
	}

	/// <summary>
	/// Same contract as SetInitForward for the forwards that ResetAgent calls.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 9:
		{
			this.ARFStop = reset;
			break;
		}
		case 11:
		{
			this.ARFWait = reset;
			break;
		}
		case 8:
		{
			this.ARFStartAnimation = reset;
			break;
		}
		case 12:
		{
			this.ARFWalkRandomDir = reset;
			break;
		}
		case 10:
		{
			this.ARFStopFlying = reset;
			break;
		}
		case 6:
		{
			this.ARFFlyRandomDir = reset;
			break;
		}
		case 4:
		{
			this.ARFEvadeTarget = reset;
			break;
		}
		case 3:
		{
			this.ARFDieEffect = reset;
			break;
		}
		case 7:
		{
			this.ARFNotifyDeath = reset;
			break;
		}
		case 1:
		{
			this.ARFAdjustExperience = reset;
			break;
		}
		case 2:
		{
			this.ARFDestroy = reset;
			break;
		}
		case 5:
		{
			this.ARFFly = reset;
			break;
		}
		case 14:
		{
			this.DRFDuration = reset;
			break;
		}
		case 16:
		{
			this.DRFIfGrounded = reset;
			break;
		}
		case 19:
		{
			this.DRFWhileAlive = reset;
			break;
		}
		case 21:
		{
			this.DRFWhileTargetNotInRange = reset;
			break;
		}
		case 17:
		{
			this.DRFIfNotFlying = reset;
			break;
		}
		case 15:
		{
			this.DRFIfFlying = reset;
			break;
		}
		case 18:
		{
			this.DRFIfRandom = reset;
			break;
		}
		case 20:
		{
			this.DRFWhileTargetInRange = reset;
			break;
		}
		default:
		{
			return false;
		}
		}
		return true;
	}

	/// <summary>
	/// Binds forwards from the target by method name for all 20 IDs through the base class; a null
	/// target changes nothing. This list gives the name for each ID, e.g. 5 is FlyAction, 18 is
	/// IfRandomDecorator and 19 is WhileAliveDecorator.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 9, "StopAction");
			base.ReflectForwards(target, 11, "WaitAction");
			base.ReflectForwards(target, 8, "StartAnimationAction");
			base.ReflectForwards(target, 12, "WalkRandomDirAction");
			base.ReflectForwards(target, 10, "StopFlyingAction");
			base.ReflectForwards(target, 6, "FlyRandomDirAction");
			base.ReflectForwards(target, 4, "EvadeTargetAction");
			base.ReflectForwards(target, 3, "DieEffectAction");
			base.ReflectForwards(target, 7, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 2, "DestroyAction");
			base.ReflectForwards(target, 5, "FlyAction");
			base.ReflectForwards(target, 14, "DurationDecorator");
			base.ReflectForwards(target, 16, "IfGroundedDecorator");
			base.ReflectForwards(target, 19, "WhileAliveDecorator");
			base.ReflectForwards(target, 21, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 17, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 15, "IfFlyingDecorator");
			base.ReflectForwards(target, 18, "IfRandomDecorator");
			base.ReflectForwards(target, 20, "WhileTargetInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes every one of the 60 delegate fields by reference to Resources.ClearDelegate together
	/// with the target; a delegate field added to the triples above has to be listed here too, or
	/// this call leaves it untouched.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFWhileTargetInRange, target);
	}

	/// <summary>
	/// Root sequence: child 0 is the Tick1 branch guarded by WhileAliveDecorator, child 1 is the
	/// ref16 tree. A child's Success only advances idx0 and returns Running, so the next child
	/// starts on the following Tick rather than the same one; the sequence reports Success once the
	/// last child succeeds, and any Failure rewinds all of it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch (this.idx0)
		{
		case 0:
		{
			result = this.Tick1(sender);
			break;
		}
		case 1:
		{
			result = this.Tick16(sender);
			break;
		}
		// Between calls idx0 is 0 or 1, because it is reset as soon as it reaches 2; for any other
		// value this branch rewinds the root and reports Success.
		default:
		{
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.idx0++;
			// Example: on tick 1 Tick1 succeeds and idx0 becomes 1, giving Running; on tick 2
			// ref16 succeeds and idx0 becomes 2, so Reset0 puts it back to 0 and the root reports
			// Success.
			if (this.idx0 >= 2)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Rewinds the root and, through Reset1 and Reset16, every node below it that was ticked; rst0
	/// is cleared last, so a second call does nothing.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset16(sender);
		this.rst0 = false;
	}

	/// <summary>
	/// Decorator node for ID 19 (WhileAliveDecorator) around the Tick2 sequence. Every decorator
	/// node here follows this scheme: decorator Success ticks the child and passes on a finished
	/// result; decorator Failure skips the child and returns Success, so the enclosing sequence
	/// moves on; decorator Running ticks the child each time but keeps returning Running, rewinding
	/// the child whenever it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		// The call goes to sender, not to this tree, so when this tree is ticked from another tree
		// the IDs are resolved by that sender's TickAgent and forwards.
		Behave.Runtime.BehaveResult result = sender.TickAgent(19, this.init1, sender, string.Empty, 0f);
		// Set after the decorator is evaluated and before the child runs, so an action ticked
		// below overwrites it through the shared lastTicked.
		sender.LastTickedDecorator = 19;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick2(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				// Only a Running result clears init1; a finished result rewinds the node, which
				// sets it true again.
				this.init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			// A failed decorator is not a failed branch: the node rewinds and returns Success, so
			// when WhileAliveDecorator fails, Tick0 moves on to ref16 on the next tick.
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick2(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				// Only the child is rewound, not this node, so the decorator keeps init1 false and
				// its own state while the Tick2 sequence starts again from idx2 0 on the next
				// tick.
				this.Reset2(sender);
				break;
			}
			}
			this.init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Sets init1 back to true, resets the decorator through sender.ResetAgent, then rewinds the
	/// child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(19, sender, string.Empty, 0f);
		this.Reset2(sender);
		this.rst1 = false;
	}

	/// <summary>
	/// Two-step sequence: the Tick3 branch (WhileTargetNotInRangeDecorator), then the Tick11 branch
	/// (WhileTargetInRangeDecorator); it steps like Tick0, one child per tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult result;
		switch (this.idx2)
		{
		case 0:
		{
			result = this.Tick3(sender);
			break;
		}
		case 1:
		{
			result = this.Tick11(sender);
			break;
		}
		default:
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.idx2++;
			if (this.idx2 >= 2)
			{
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.idx2 = 0;
		this.Reset3(sender);
		this.Reset11(sender);
		this.rst2 = false;
	}

	/// <summary>
	/// Decorator ID 21 with float parameter 5, the same value Reset3 passes to ResetAgent; the
	/// forward reads it as ActiveFloatParameter. Follows the decorator scheme described at Tick1,
	/// around the Tick4 sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(21, this.init3, sender, string.Empty, 5f);
		sender.LastTickedDecorator = 21;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick4(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick4(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset4(sender);
				break;
			}
			}
			this.init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(21, sender, string.Empty, 5f);
		this.Reset4(sender);
		this.rst3 = false;
	}

	/// <summary>
	/// Three-step sequence of guarded branches: IfNotFlyingDecorator with ref6, IfFlyingDecorator
	/// with ref8, IfRandomDecorator with the Fly action. Since a failed decorator yields Success, a
	/// step whose condition fails is skipped instead of failing the sequence, and the sequence
	/// needs at least three ticks to succeed: idx4 goes 0, 1, 2, 3, and at 3 Reset4 returns it to
	/// 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		Behave.Runtime.BehaveResult result;
		switch (this.idx4)
		{
		case 0:
		{
			result = this.Tick5(sender);
			break;
		}
		case 1:
		{
			result = this.Tick7(sender);
			break;
		}
		case 2:
		{
			result = this.Tick9(sender);
			break;
		}
		default:
		{
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.idx4++;
			if (this.idx4 >= 3)
			{
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Rewinds all three branches; their rst flags make each ResetN skip branches not reached since
	/// the last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		this.idx4 = 0;
		this.Reset5(sender);
		this.Reset7(sender);
		this.Reset9(sender);
		this.rst4 = false;
	}

	/// <summary>
	/// Decorator ID 17 (IfNotFlyingDecorator) guarding the ref6 tree, following the scheme
	/// described at Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, this.init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 17;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick6(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick6(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				// On the decorator-running path only node 6 is rewound, so the ref6 tree starts
				// over on the next tick while this decorator stays active.
				this.Reset6(sender);
				break;
			}
			}
			this.init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!this.rst5)
		{
			return;
		}
		this.init5 = true;
		sender.ResetAgent(17, sender, string.Empty, 0f);
		this.Reset6(sender);
		this.rst5 = false;
	}

	/// <summary>
	/// Gives one tick to the nested ref6 tree with the sender's current agent and data, passing the
	/// sender along as that tree's sender. A finished tree is reset at once so it can run again on
	/// a later pass.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Reset sets activeAgent and activeData before Reset0 runs, so when this tree is the sender
	/// the nested tree is reset with that call's agent and data.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!this.rst6)
		{
			return;
		}
		this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst6 = false;
	}

	/// <summary>
	/// Decorator ID 15 (IfFlyingDecorator) guarding the ref8 tree; node 14 sends the same ID but
	/// keeps its own init14 and rst14 state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		Behave.Runtime.BehaveResult result = sender.TickAgent(15, this.init7, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 15;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick8(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick8(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset8(sender);
				break;
			}
			}
			this.init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!this.rst7)
		{
			return;
		}
		this.init7 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		this.Reset8(sender);
		this.rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 the same way Tick6 ticks ref6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!this.rst8)
		{
			return;
		}
		this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst8 = false;
	}

	/// <summary>
	/// Decorator ID 18 (IfRandomDecorator) with float parameter 0.3, which the forward reads as
	/// ActiveFloatParameter; on Failure the Fly action is skipped and this branch still succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(18, this.init9, sender, string.Empty, 0.3f);
		sender.LastTickedDecorator = 18;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick10(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init9 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick10(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset10(sender);
				break;
			}
			}
			this.init9 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!this.rst9)
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.3f);
		this.Reset10(sender);
		this.rst9 = false;
	}

	/// <summary>
	/// Leaf action ID 5 (FlyAction); LastTickedAction is set on the sender after the call. init10
	/// stays true after a finished result and turns false while Running, so the init forward is
	/// consulted again on the first tick of each new run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent(5, this.init10, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		this.init10 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the action through sender.ResetAgent only if it was ticked since the last reset, and
	/// sets init10 back to true.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!this.rst10)
		{
			return;
		}
		this.init10 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		this.rst10 = false;
	}

	/// <summary>
	/// Decorator ID 20 (WhileTargetInRangeDecorator) with float parameter 5 around the Tick12
	/// sequence; it is reached only after the Tick3 branch has succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		this.rst11 = true;
		this.SetActiveComponent(11);
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, this.init11, sender, string.Empty, 5f);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick12(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init11 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick12(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset12(sender);
				break;
			}
			}
			this.init11 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!this.rst11)
		{
			return;
		}
		this.init11 = true;
		sender.ResetAgent(20, sender, string.Empty, 5f);
		this.Reset12(sender);
		this.rst11 = false;
	}

	/// <summary>
	/// Two-step sequence: the Fly action (node 13), then the IfFlyingDecorator branch with ref15. A
	/// Failure of the Fly action fails this sequence, and Tick11 passes that Failure up when its
	/// decorator reported Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		this.rst12 = true;
		this.SetActiveComponent(12);
		Behave.Runtime.BehaveResult result;
		switch (this.idx12)
		{
		case 0:
		{
			result = this.Tick13(sender);
			break;
		}
		case 1:
		{
			result = this.Tick14(sender);
			break;
		}
		default:
		{
			this.Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.idx12++;
			if (this.idx12 >= 2)
			{
				this.Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!this.rst12)
		{
			return;
		}
		this.idx12 = 0;
		this.Reset13(sender);
		this.Reset14(sender);
		this.rst12 = false;
	}

	/// <summary>
	/// Second use of action ID 5, with its own init13 and rst13; both nodes send ID 5, so a forward
	/// cannot tell them apart by ID, while ActiveComponent reads 10 or 13.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		this.rst13 = true;
		this.SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = sender.TickAgent(5, this.init13, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		this.init13 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!this.rst13)
		{
			return;
		}
		this.init13 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		this.rst13 = false;
	}

	/// <summary>
	/// Decorator ID 15 (IfFlyingDecorator) again, here guarding ref15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		this.rst14 = true;
		this.SetActiveComponent(14);
		Behave.Runtime.BehaveResult result = sender.TickAgent(15, this.init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 15;
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			switch (this.Tick15(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			{
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
			{
				this.init14 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default:
		{
			switch (this.Tick15(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
			case Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset15(sender);
				break;
			}
			}
			this.init14 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!this.rst14)
		{
			return;
		}
		this.init14 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		this.Reset15(sender);
		this.rst14 = false;
	}

	/// <summary>
	/// Ticks ref15 the same way Tick6 ticks ref6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		this.rst15 = true;
		this.SetActiveComponent(15);
		Behave.Runtime.BehaveResult result = this.ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset15(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset15(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!this.rst15)
		{
			return;
		}
		this.ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst15 = false;
	}

	/// <summary>
	/// Second step of the root sequence: the ref16 tree with no decorator in front, so its Failure
	/// fails the root and Tick0 rewinds the whole tree through Reset0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		this.rst16 = true;
		this.SetActiveComponent(16);
		Behave.Runtime.BehaveResult result = this.ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			this.Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			this.Reset16(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets ref16 only if it was ticked since the last reset, using the sender's current agent
	/// and data like Reset6.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!this.rst16)
		{
			return;
		}
		this.ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst16 = false;
	}
}
