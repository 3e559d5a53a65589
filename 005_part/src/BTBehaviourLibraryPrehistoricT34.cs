/*
 * Runs a fixed behaviour tree of two steps in order: a Stop action, then an inner sequence of
 * StartAnimation, a short Wait, AttackSnowballs, Attack, a longer Wait and finally a referenced
 * subtree. Tick enters Tick0, which walks the index cursors idx0 and idx11 down to leaf methods.
 * Each leaf calls the sender tree's TickAgent or ResetAgent with an action id, and those methods
 * dispatch to delegates registered through the Set*Forward methods or ReflectForwards, or fall
 * back to the active agent's own Tick or Reset. The cursors, the rst "touched" flags and the init
 * flags persist between ticks so a Running node resumes where it stopped. A Reset that arrives
 * during a tick is deferred until that tick ends.
 */
using Behave.Runtime;

/// <summary>
/// Each node keeps its progress in fields of this instance, so one instance should drive one
/// agent's run of the tree at a time.
/// </summary>
public class BTBehaviourLibraryPrehistoricT34 : Behave.Runtime.Tree
{
	/// <summary>
	/// ActiveFloatParameter, ActiveStringParameter and ActiveID hold the current leaf's arguments
	/// only while TickAgent or ResetAgent is running. They are restored to 0, empty and -1
	/// afterwards.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Set only during Tick and Reset and cleared afterwards. The agent fallback in TickAgent and
	/// ResetAgent reads it through sender.ActiveAgent, so it must be non-null while leaves run.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True between the start of Tick and the return of Tick0. Reset checks it to defer itself
	/// instead of rewinding nodes in the middle of a traversal.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// resetRequest records a Reset received mid-tick. init mirrors the init argument of the
	/// current TickAgent call and is exposed through TickInit.
	/// </summary>
	private bool resetRequest, init;
	/// <summary>
	/// For each node there is an init delegate (AIF/DIF), a tick delegate (ATF/DTF) and a reset
	/// delegate (ARF/DRF). A null delegate means TickAgent or ResetAgent uses the agent's own Tick
	/// or Reset for that node.
	/// </summary>
	private Behave.Runtime.TickForward AIFFly, ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward AIFStop, ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation, ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget, ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFJump, ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFWait, ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFAttack, ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFAttackSnowballs, ATFAttackSnowballs;
	private Behave.Runtime.ResetForward ARFAttackSnowballs;
	private Behave.Runtime.TickForward DIFDuration, DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFIfRandom, DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// idx0 is the cursor of the outer two-child sequence: 0 runs Tick1, 1 runs Tick11. rst0
	/// records that the sequence has been ticked since its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// idx11 is the cursor of the six-child inner sequence, ranging from 0 to 5 while it runs. Each
	/// rstN flag marks node N as touched since its last reset, so ResetN does nothing for nodes
	/// that never ran.
	/// </summary>
	private int idx11;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;
	/// <summary>
	/// With reflectAgent true, the agent object is also scanned for handler methods right away, so
	/// its delegates are in place before the first tick.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT34(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Binds the agent and always reflects its handler methods.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT34(Behave.Runtime.IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Public so callers can choose the context handed to the subtree. Tick17 writes it into the
	/// sender before each tick of ref17.
	/// </summary>
	public BLBehaviourLibraryPrehistoric.ContextType ref17Context = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	/// <summary>
	/// Each initN flag is the init argument for the next TickAgent call of leaf N. It starts true,
	/// becomes false while the leaf reports Running, and ResetN sets it back to true.
	/// </summary>
	private bool init1 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;
	/// <summary>
	/// The subtree run as the last step of the inner sequence. It is created with its own
	/// parameterless constructor, so no agent is bound to it here. The agent and data reach it as
	/// arguments on every Tick and Reset.
	/// </summary>
	private BTBehaviourLibraryPrehistoricT40 ref17 = new BTBehaviourLibraryPrehistoricT40();


	/// <summary>
	/// Only initialises the runtime core. No agent is bound and no delegates are reflected, so
	/// handlers must be supplied another way before ticking.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricT34()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }

	public override bool TickActive { get { return this.tickActive; } }

	/// <summary>
	/// The setter casts the integer straight to the context enum without checking its range.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }

		set { this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
	}

	/// <summary>
	/// A fixed value reported to the runtime. This class never reads it itself.
	/// </summary>
	public override float Frequency { get { return 3f; } }

	public override int ActiveID { get { return this.activeID; } }
	public override string ActiveStringParameter { get { return this.activeStringParameter; } }

	public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }

	public override Behave.Runtime.IAgent ActiveAgent { get { return this.activeAgent; } }

	public override object ActiveData { get { return this.activeData; } }

	public override int LastTicked { get { return this.lastTicked; } }

	/// <summary>
	/// Setting either LastTickedAction or LastTickedDecorator also overwrites lastTicked, so
	/// LastTicked reflects whichever of the two was set most recently.
	/// </summary>
	public override int LastTickedAction
	{
		get { return (int)lastTickedAction; }

		set { this.lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; this.lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator
	{
		get { return (int)lastTickedDecorator; }

		set { this.lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; }
	}

	public override float LastTickTime { get { return this.lastTickTime; } }

	/// <summary>
	/// Returns the name of this behaviour library
	/// </summary>
	public override string Name { get { return "PHENIX/PhenixAttack"; } }

	public override string ToString() { return this.Name; }

	/// <summary>
	/// the index of the active library components
	/// reflects the touched code component
	/// </summary>
	public override int ActiveComponent { get { return activeComponent; } }

	/// <summary>
	/// True if the current frame is the first frame of the tick
	/// false otherwise
	/// </summary>
	public override bool TickInit { get { return init; } }

	/// <summary>
	/// Returns tree that is a referenced from the most recent tickAgent
	/// makes it possible to index the owner tree from inside a reference tree
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }

	/// <summary>
	/// The size of the instance data, useful for dynamic instantiation
	/// </summary>
	public override int DataSize { get { return 189; } }

	/// <summary>
	/// Returns if debugging information is available for this instance.
	/// </summary>
	public override bool DebugAvailable { get { return false; } }

	/// <summary>
	/// Returns the serialized raw form of the asset this behaviour library was generated from
	/// </summary>
	public override byte[] AssetData { get { return null; } }


	/// <summary>
	/// The setter ignores its value, so the tree always reports itself as plugged.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Component 17 is the subtree node, so selecting it exposes ref17 as ActiveReferenceTree. Any
	/// other id clears the reference, which means ActiveReferenceTree is non-null only while the
	/// subtree node is active.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		switch (id)
		{
			case 17:
				this.activeReferenceTree = this.ref17;
				break;
			default:
				this.activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// One tick advances the tree from where the previous tick left it and returns Success, Failure
	/// or Running for the whole tree.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// The tick time is recorded before traversal, so leaves querying LastTickTime during this
		// tick see the same value.
		this.lastTickTime = Behave.Runtime.Resources.Time;

		var res = Tick0(sender);
		// The agent and data are cleared before a deferred reset, so they are valid only during
		// traversal. Reset sets them again for itself.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A Reset requested by a handler or by the subtree during Tick0 only set resetRequest. It
		// is carried out here, after tickActive is false, so the rewind happens once the traversal
		// has finished.
		if (this.resetRequest)
		{
			Reset(agent, sender, data);
		}

		return res;
	}

	/// <summary>
	/// If called while tickActive is true, the reset is only recorded, and Tick performs it once
	/// the current traversal ends.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}

		this.resetRequest = false;
		// The agent must be set before Reset0 because the leaf resets may fall back to
		// sender.ActiveAgent.Reset.
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// After a completed reset, the last-ticked action and decorator and the active context all
		// read Unknown.
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	// Clearing ref17Context means the follow-up tree is ticked with an Unknown context unless it is set
	// again before the next Tick17.
	this.ref17Context = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
	}

	/// <summary>
	/// Tick a specific behaviour library node, by ID.
	/// Behaviour library actions and decorators are exposed as leaf nodes, this method
	/// is used to tick them manually.
	/// Methods are non-recursive, activeID is reset to default after the tick is complete.
	/// </summary>
	/// <param name="id">ID of the action or decorator to be ticked</param>
	/// <param name="init">False if the node has already been ticked and did not return success of failure. In that case, just continue execution on the node.</param>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Result defaults to Success, but every branch of the switch assigns it before use.
		var res = Behave.Runtime.BehaveResult.Success;
		// The id and both parameters are published for the duration of the call, so delegates and
		// the agent can read them through ActiveID, ActiveStringParameter and
		// ActiveFloatParameter.
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 10:
				// The init delegate runs only on the first call of a run (init true). A Failure
				// there breaks out of the switch and skips the tick delegate altogether.
				if (init && this.AIFFly != null)
				{
					if (this.AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFFly != null)
				{
					res = this.ATFFly(sender);
				}
				else
				{
					// With no tick delegate, the sender's active agent ticks itself. This needs
					// sender.ActiveAgent to be set, which the Tick of this tree guarantees only
					// during traversal.
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			// Every case below repeats the same init-then-tick pattern, each with its own pair of
			// delegates for that id.
			case 20:
				if (init && this.AIFStop != null)
				{
					if (this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFStop != null)
				{
					res = this.ATFStop(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 19:
				if (init && this.AIFStartAnimation != null)
				{
					if (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFStartAnimation != null)
				{
					res = this.ATFStartAnimation(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 9:
				if (init && this.AIFEvadeTarget != null)
				{
					if (this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFEvadeTarget != null)
				{
					res = this.ATFEvadeTarget(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 13:
				if (init && this.AIFJump != null)
				{
					if (this.AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFJump != null)
				{
					res = this.ATFJump(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 22:
				if (init && this.AIFWait != null)
				{
					if (this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFWait != null)
				{
					res = this.ATFWait(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 2:
				if (init && this.AIFAttack != null)
				{
					if (this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFAttack != null)
				{
					res = this.ATFAttack(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 3:
				if (init && this.AIFAttackSnowballs != null)
				{
					if (this.AIFAttackSnowballs(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.ATFAttackSnowballs != null)
				{
					res = this.ATFAttackSnowballs(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			// Ids 25 and 29 go through the decorator delegates, but the dispatch pattern is
			// identical to the action cases.
			case 25:
				if (init && this.DIFDuration != null)
				{
					if (this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.DTFDuration != null)
				{
					res = this.DTFDuration(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			case 29:
				if (init && this.DIFIfRandom != null)
				{
					if (this.DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						res = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}

				if (this.DTFIfRandom != null)
				{
					res = this.DTFIfRandom(sender);
				}
				else
				{
					res = sender.ActiveAgent.Tick(sender);
				}

				break;
			// An id with no case is logged and treated as Failure, so the calling leaf resets
			// itself.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				res = Behave.Runtime.BehaveResult.Failure;
				break;
		}

		// Parameters are restored to their defaults after every call, including the logged-error
		// path.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;

		return res;
	}

	/// <summary>
	/// Resets a specific behaviour library node, by ID.
	/// Using this method will immediately reset the node, without triggering backwards animations.
	/// Use with caution.
	/// Methods are non-recursive, activeID is reset to default after the tick is complete.
	/// </summary>
	/// <param name="id">ID of the action or decorator to be reset</param>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Unlike TickAgent, init is not touched here, and only the reset delegate for the id is
		// consulted.
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 10:
				if (this.ARFFly != null)
				{
					// When a reset delegate exists, it replaces the agent fallback entirely and
					// the method returns immediately.
					this.ARFFly(sender);
					this.activeID = -1; return;
				}
				break;
			case 20:
				if (this.ARFStop != null)
				{
					this.ARFStop(sender);
					this.activeID = -1; return;
				}
				break;
			case 19:
				if (this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
					this.activeID = -1; return;
				}
				break;
			case 9:
				if (this.ARFEvadeTarget != null)
				{
					this.ARFEvadeTarget(sender);
					this.activeID = -1; return;
				}
				break;
			case 13:
				if (this.ARFJump != null)
				{
					this.ARFJump(sender);
					this.activeID = -1; return;
				}
				break;
			case 22:
				if (this.ARFWait != null)
				{
					this.ARFWait(sender);
					this.activeID = -1; return;
				}
				break;
			case 2:
				if (this.ARFAttack != null)
				{
					this.ARFAttack(sender);
					this.activeID = -1; return;
				}
				break;
			case 3:
				if (this.ARFAttackSnowballs != null)
				{
					this.ARFAttackSnowballs(sender);
					this.activeID = -1; return;
				}
				break;
			case 25:
				if (this.DRFDuration != null)
				{
					this.DRFDuration(sender);
					this.activeID = -1; return;
				}
				break;
			case 29:
				if (this.DRFIfRandom != null)
				{
					this.DRFIfRandom(sender);
					this.activeID = -1; return;
				}
				break;
		}

		// Reached when the id has no reset delegate or no case at all, so an unknown id resets the
		// agent rather than being reported.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false for an id this tree does not use, leaving every delegate unchanged. Passing
	/// null for a known id removes that init delegate.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 10:
				this.AIFFly = init; break;
			case 20:
				this.AIFStop = init; break;
			case 19:
				this.AIFStartAnimation = init; break;
			case 9:
				this.AIFEvadeTarget = init; break;
			case 13:
				this.AIFJump = init; break;
			case 22:
				this.AIFWait = init; break;
			case 2:
				this.AIFAttack = init; break;
			case 3:
				this.AIFAttackSnowballs = init; break;
			case 25:
				this.DIFDuration = init; break;
			case 29:
				this.DIFIfRandom = init; break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward. The tick delegate stored here replaces the agent's own Tick
	/// for that node in TickAgent.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 10:
				this.ATFFly = tick; break;
			case 20:
				this.ATFStop = tick; break;
			case 19:
				this.ATFStartAnimation = tick; break;
			case 9:
				this.ATFEvadeTarget = tick; break;
			case 13:
				this.ATFJump = tick; break;
			case 22:
				this.ATFWait = tick; break;
			case 2:
				this.ATFAttack = tick; break;
			case 3:
				this.ATFAttackSnowballs = tick; break;
			case 25:
				this.DTFDuration = tick; break;
			case 29:
				this.DTFIfRandom = tick; break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Same id table again. A non-null reset delegate short-circuits the agent fallback in
	/// ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 10:
				this.ARFFly = reset; break;
			case 20:
				this.ARFStop = reset; break;
			case 19:
				this.ARFStartAnimation = reset; break;
			case 9:
				this.ARFEvadeTarget = reset; break;
			case 13:
				this.ARFJump = reset; break;
			case 22:
				this.ARFWait = reset; break;
			case 2:
				this.ARFAttack = reset; break;
			case 3:
				this.ARFAttackSnowballs = reset; break;
			case 25:
				this.DRFDuration = reset; break;
			case 29:
				this.DRFIfRandom = reset; break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Reflects the methods inside an arbitrary object based on naming conventions and
	/// passes them along as delegates to the invocation interface.
	/// Methods that can not be found are substituted for an empty method.
	/// </summary>
	/// <param name="target">The target object to reflect the methods upon.</param>
	public override void ReflectForwards(object target)
	{
		// A null target leaves all delegates as they are.
		if (target == null)
		{
			return;
		}

		// Each id is paired with a handler name. The ids must match the cases in TickAgent,
		// ResetAgent and the Set*Forward methods, or the reflected delegate is stored where no
		// tick ever reaches it.
		base.ReflectForwards(target, 10, "FlyAction");
		base.ReflectForwards(target, 20, "StopAction");
		base.ReflectForwards(target, 19, "StartAnimationAction");
		base.ReflectForwards(target, 9, "EvadeTargetAction");
		base.ReflectForwards(target, 13, "JumpAction");
		base.ReflectForwards(target, 22, "WaitAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 3, "AttackSnowballsAction");
		base.ReflectForwards(target, 25, "DurationDecorator");
		base.ReflectForwards(target, 29, "IfRandomDecorator");
	}

	/// <summary>
	/// Resets the delegates based on a target object, by setting any instance of the delegates referencing
	/// the object to null.
	/// </summary>
	/// <param name="target">The target object.</param>
	public override void ResetForwards(object target)
	{
		// Covers all 30 delegates, three for each of the ten node ids, so none can keep a
		// reference to the target after this call.
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.AIFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ATFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.ARFAttackSnowballs, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref this.DRFIfRandom, target);
	}

	/// <summary>
	/// Outer sequence. Example: with idx0 at 0 and Stop succeeding, idx0 becomes 1, which is below
	/// 2. The inner switch on 0 recurses, so Tick11 starts in the same tick rather than waiting for
	/// the next one.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		if (!this.rst0)
		{
			this.rst0 = true;
		}
		// Marks the sequence root as the active component, which also clears ActiveReferenceTree.
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult tRes;
		switch (this.idx0)
		{
			case 0:
				tRes = Tick1(sender);
				break;
			case 1:
				tRes = Tick11(sender);
				break;
			// Reached only if idx0 is outside 0 and 1. The sequence is rewound and reported as
			// complete.
			default:
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Success only advances the cursor. The whole sequence succeeds once both children
				// have succeeded.
				this.idx0++;
				if (this.idx0 >= 2)
				{
					this.Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				switch (this.idx0-1)
				{
					case 0:
						return Tick0(sender);
				}
				// Not reached with only two children, because success of the second child is
				// handled by the idx0 >= 2 branch above.
				return Behave.Runtime.BehaveResult.Running;
			// Any child failure fails the sequence and rewinds it, so the next tick starts again
			// at Stop.
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				// Running leaves idx0 unchanged, so the same child is ticked again next time.
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// The rst0 guard makes repeated resets cheap and avoids calling ResetAgent on leaves that
	/// never ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (this.rst0 == false)
		{
			return;
		}
		// The cursor is cleared before the children are reset so the sequence restarts at its
		// first child.
		this.idx0 = 0;
		Reset1(sender);
		Reset11(sender);
		this.rst0 = false;
	}

	/// <summary>
	/// Stop leaf: asks the sender tree to tick the Stop action and maps the outcome onto this node.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		if (!this.rst1)
		{
			this.rst1 = true;
		}
		this.SetActiveComponent(1);
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, this.init1, sender, string.Empty, 0f);
		// The sender's last-ticked action is recorded after the tick, whatever the result.
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// Running turns init off, so the next call continues the action instead of starting it
		// again. A finished result turns it back on.
		this.init1 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Finished leaves reset themselves right away, so a later tick starts the action
				// fresh.
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (this.rst1 == false)
		{
			return;
		}
		this.init1 = true;
		// Passes the same empty string and zero parameters that Tick1 uses, so a reset delegate
		// sees the arguments the action ran with.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0f);
		this.rst1 = false;
	}

	/// <summary>
	/// Inner six-step sequence. Children 0 to 3 that succeed let the next child start in the same
	/// tick. Example: Tick16 succeeds, so idx11 becomes 5. Because 5 - 1 = 4 has no case in the
	/// switch, Running is returned and the subtree starts on the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		if (!this.rst11)
		{
			this.rst11 = true;
		}
		this.SetActiveComponent(11);
		Behave.Runtime.BehaveResult tRes;
		switch (this.idx11)
		{
			case 0:
				tRes = Tick12(sender);
				break;
			case 1:
				tRes = Tick13(sender);
				break;
			case 2:
				tRes = Tick14(sender);
				break;
			case 3:
				tRes = Tick15(sender);
				break;
			case 4:
				tRes = Tick16(sender);
				break;
			case 5:
				tRes = Tick17(sender);
				break;
			// Reached only for a cursor outside 0 to 5. The sequence rewinds and reports Success.
			default:
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.idx11++;
				// Success of the sixth child (the subtree) moves idx11 to 6, which completes and
				// rewinds the inner sequence.
				if (this.idx11 >= 6)
				{
					this.Reset11(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Recursion restarts Tick11 with the new cursor, so several short actions can
				// finish within one outer tick.
				switch (this.idx11-1)
				{
					case 0:
						return Tick11(sender);
					case 1:
						return Tick11(sender);
					case 2:
						return Tick11(sender);
					case 3:
						return Tick11(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			// Any failing child fails the whole inner sequence. Tick0 then rewinds the outer
			// sequence too, so the next run begins again with Stop.
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (this.rst11 == false)
		{
			return;
		}
		// All six children are reset, but each one acts only if its rst flag shows it was touched.
		this.idx11 = 0;
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset17(sender);
		this.rst11 = false;
	}

	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		if (!this.rst12)
		{
			this.rst12 = true;
		}
		this.SetActiveComponent(12);
		// The string parameter is passed through to the StartAnimation handler or the agent, which
		// read it through ActiveStringParameter.
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, this.init12, sender, @"Fly attack", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		// Keeps init false while the animation action reports Running, so it is started only once
		// per run.
		this.init12 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (this.rst12 == false)
		{
			return;
		}
		this.init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, @"Fly attack", 0f);
		this.rst12 = false;
	}

	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		if (!this.rst13)
		{
			this.rst13 = true;
		}
		this.SetActiveComponent(13);
		// The float 0.1 reaches the Wait handler through ActiveFloatParameter. Tick16 reuses the
		// same action with 1.
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, this.init13, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		this.init13 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (this.rst13 == false)
		{
			return;
		}
		this.init13 = true;
		// Reset passes the same 0.1 so a reset delegate can tell which Wait node is being reset.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.1f);
		this.rst13 = false;
	}

	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		if (!this.rst14)
		{
			this.rst14 = true;
		}
		this.SetActiveComponent(14);
		// Snowball attack runs before the plain Attack. Both use empty and zero parameters.
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackSnowballs, this.init14, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.AttackSnowballs;
		this.init14 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (this.rst14 == false)
		{
			return;
		}
		this.init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.AttackSnowballs, sender, string.Empty, 0f);
		this.rst14 = false;
	}

	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		if (!this.rst15)
		{
			this.rst15 = true;
		}
		this.SetActiveComponent(15);
		// A Failure here fails both sequences and sends the whole tree back to Stop on the next
		// tick.
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, this.init15, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Attack;
		this.init15 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset15(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (this.rst15 == false)
		{
			return;
		}
		this.init15 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Attack, sender, string.Empty, 0f);
		this.rst15 = false;
	}

	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		if (!this.rst16)
		{
			this.rst16 = true;
		}
		this.SetActiveComponent(16);
		// Because the next step is the subtree and has no case in Tick11's recursion switch,
		// finishing this wait ends the current tick with Running.
		var tRes = sender.TickAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, this.init16, sender, string.Empty, 1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		this.init16 = (tRes != Behave.Runtime.BehaveResult.Running);
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (this.rst16 == false)
		{
			return;
		}
		this.init16 = true;
		// Resets with the same 1f parameter that Tick16 passes, distinguishing this Wait node from
		// Tick13's.
		sender.ResetAgent((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 1f);
		this.rst16 = false;
	}

	/// <summary>
	/// Subtree node: ticks ref17 with the sender's agent and data, then maps its result onto this
	/// node the same way the leaves do.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		if (!this.rst17)
		{
			this.rst17 = true;
		}
		this.SetActiveComponent(17);
		// The referenced tree reads its context from the sender, so ref17Context is written there before
		// every tick of ref17.
		sender.ActiveContext = (int)this.ref17Context;
		// The sender must be mid-tick for ActiveAgent and ActiveData to be set. When it is this
		// tree, both are cleared once Tick returns.
		var tRes = this.ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		// Success or Failure resets the subtree so its next run starts fresh. Running leaves ref17
		// holding its own progress.
		switch (tRes)
		{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset17(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset17(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded by rst17 so the subtree is reset only if it was ticked since the last reset.
	/// </summary>
	private void Reset17(Behave.Runtime.Tree sender)
	{
		if (this.rst17 == false)
		{
			return;
		}
		// Uses the sender's current agent and data, which Reset sets before calling Reset0.
		this.ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst17 = false;
	}
}
