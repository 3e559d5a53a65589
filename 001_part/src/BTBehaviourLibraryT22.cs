/*
 * Drives one agent through a nested behaviour tree built from sequences, decorator gates, a
 * message action and five referenced subtrees. Tick enters Tick0. Each TickN node either calls
 * sender.TickAgent with an action or decorator ID, or ticks one of the ref fields with the
 * sender's current agent and data. TickAgent and ResetAgent map each of 23 IDs to a registered
 * forward delegate, else to the matching BABehaviourLibrary_BehaviourImpl method, else to the
 * agent's generic Tick or Reset. Progress is held in the idx, init and rst fields, and the ResetN
 * chain restores them so the next run starts from the first child.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT22 : Tree
{
	/// <summary>
	/// This value and the string and ID fields below hold the arguments of the TickAgent or
	/// ResetAgent call in progress, and are reset when that call ends.
	/// </summary>
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// ID was set last.
	/// </summary>
	private int lastTicked = 0;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True only inside Tick; a Reset arriving then is turned into resetRequest.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Replayed by Tick after the tick has unwound.
	/// </summary>
	private bool resetRequest;

	/// <summary>
	/// Last init value passed to TickAgent, exposed as TickInit; it is not cleared when the call
	/// ends.
	/// </summary>
	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Action forwards come in triples: AIF runs only on an initial tick, ATF on every tick and ARF
	/// on reset. A null slot makes TickAgent or ResetAgent fall back to agent methods.
	/// </summary>
	private TickForward AIFStop;

	private TickForward ATFStop;

	private ResetForward ARFStop;

	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFWait;

	private TickForward ATFWait;

	private ResetForward ARFWait;

	private TickForward AIFWalkRandomDir;

	private TickForward ATFWalkRandomDir;

	private ResetForward ARFWalkRandomDir;

	private TickForward AIFSendMessage;

	private TickForward ATFSendMessage;

	private ResetForward ARFSendMessage;

	private TickForward AIFSeekTarget;

	private TickForward ATFSeekTarget;

	private ResetForward ARFSeekTarget;

	private TickForward AIFAttack;

	private TickForward ATFAttack;

	private ResetForward ARFAttack;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	private TickForward AIFDieEffect;

	private TickForward ATFDieEffect;

	private ResetForward ARFDieEffect;

	private TickForward AIFNotifyDeath;

	private TickForward ATFNotifyDeath;

	private ResetForward ARFNotifyDeath;

	private TickForward AIFAdjustExperience;

	private TickForward ATFAdjustExperience;

	private ResetForward ARFAdjustExperience;

	private TickForward AIFDestroy;

	private TickForward ATFDestroy;

	private ResetForward ARFDestroy;

	/// <summary>
	/// Decorator forwards use the same triple scheme with a D prefix, and share the dispatch
	/// switches with the actions.
	/// </summary>
	private TickForward DIFWhileAlive;

	private TickForward DTFWhileAlive;

	private ResetForward DRFWhileAlive;

	private TickForward DIFWhileNotCreative;

	private TickForward DTFWhileNotCreative;

	private ResetForward DRFWhileNotCreative;

	private TickForward DIFWhileTargetIsPlayer;

	private TickForward DTFWhileTargetIsPlayer;

	private ResetForward DRFWhileTargetIsPlayer;

	private TickForward DIFWhileNotAngry;

	private TickForward DTFWhileNotAngry;

	private ResetForward DRFWhileNotAngry;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	private TickForward DIFWhileAngry;

	private TickForward DTFWhileAngry;

	private ResetForward DRFWhileAngry;

	private TickForward DIFWhileTargetNotInRange;

	private TickForward DTFWhileTargetNotInRange;

	private ResetForward DRFWhileTargetNotInRange;

	private TickForward DIFWhileTargetInRange;

	private TickForward DTFWhileTargetInRange;

	private ResetForward DRFWhileTargetInRange;

	private TickForward DIFWhileHealth;

	private TickForward DTFWhileHealth;

	private ResetForward DRFWhileHealth;

	private TickForward DIFWhileNotHealth;

	private TickForward DTFWhileNotHealth;

	private ResetForward DRFWhileNotHealth;

	private TickForward DIFWhileTargetIsMob;

	private TickForward DTFWhileTargetIsMob;

	private ResetForward DRFWhileTargetIsMob;

	/// <summary>
	/// Child index of the root sequence: 0 is the WhileAlive branch, 1 is the ref15 subtree, and 2
	/// or more means finished.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN. A reset therefore reaches only
	/// nodes that ran since their last reset, and never resets a node twice.
	/// </summary>
	private bool rst0;

	/// <summary>
	/// Init flag passed to decorator 42. It becomes false while its branch runs and true again on
	/// reset, so the decorator's init step runs once per run.
	/// </summary>
	private bool init1 = true;

	private bool rst1;

	/// <summary>
	/// 0 is the WhileNotCreative branch and 1 is the ref14 subtree.
	/// </summary>
	private int idx2;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	/// <summary>
	/// 0 is the WhileTargetIsPlayer branch and 1 is the WhileTargetIsMob branch.
	/// </summary>
	private int idx4;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	/// <summary>
	/// Walks three children: 0 is the WhileNotAngry branch, 1 is the message action, 2 is the
	/// WhileAngry branch.
	/// </summary>
	private int idx6;

	private bool rst6;

	private bool init7 = true;

	private bool rst7;

	private bool rst8;

	/// <summary>
	/// The referenced subtrees are built with their parameterless constructors, and receive the
	/// agent and data as arguments on every Tick and Reset.
	/// </summary>
	private BTBehaviourLibraryT26 ref8 = new BTBehaviourLibraryT26();

	private bool init9 = true;

	private bool rst9;

	private bool init10 = true;

	private bool rst10;

	private bool rst11;

	private BTBehaviourLibraryT21 ref11 = new BTBehaviourLibraryT21();

	private bool init12 = true;

	private bool rst12;

	private bool rst13;

	/// <summary>
	/// A separate instance of the same tree type as ref11, so its progress is not shared with
	/// ref11.
	/// </summary>
	private BTBehaviourLibraryT21 ref13 = new BTBehaviourLibraryT21();

	private bool rst14;

	/// <summary>
	/// A separate instance of ref8's type, so the two branches keep their own state.
	/// </summary>
	private BTBehaviourLibraryT26 ref14 = new BTBehaviourLibraryT26();

	private bool rst15;

	private BTBehaviourLibraryT24 ref15 = new BTBehaviourLibraryT24();

	/// <summary>
	/// Core.Init runs before Init binds the agent; forwards are reflected only when reflectAgent is
	/// true.
	/// </summary>
	internal BTBehaviourLibraryT22(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT22(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// Reflection is skipped because TickAgent and ResetAgent call this agent type's methods
	/// directly whenever no forward is registered.
	/// </summary>
	internal BTBehaviourLibraryT22(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Only Core.Init runs; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryT22()
	{
		Core.Init();
	}

	public override Type LibraryActions => typeof(M.ActionType);

	public override bool TickActive => tickActive;

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (M.ContextType)value;
		}
	}

	public override float Frequency => 3f;

	public override int ActiveID => activeID;

	public override string ActiveStringParameter => activeStringParameter;

	public override float ActiveFloatParameter => activeFloatParameter;

	public override IAgent ActiveAgent => activeAgent;

	public override object ActiveData => activeData;

	public override int LastTicked => lastTicked;

	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (M.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (M.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override float LastTickTime => lastTickTime;

	public override string Name => "MOB/HugoBehaviour";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 112;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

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
	/// Records the node being ticked. For subtree nodes 8, 11, 13, 14 and 15 it also exposes that
	/// subtree through ActiveReferenceTree, and any other ID clears it. Every TickN calls this on
	/// entry, so after nested calls it names the node entered last: after Tick0 down to Tick8 it is
	/// 8.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 8:
			activeReferenceTree = ref8;
			break;
		case 11:
			activeReferenceTree = ref11;
			break;
		case 13:
			activeReferenceTree = ref13;
			break;
		case 14:
			activeReferenceTree = ref14;
			break;
		case 15:
			activeReferenceTree = ref15;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Marks the tick active so a mid-tick Reset is queued, then runs the root. It clears the
	/// per-tick agent and data, and replays a queued reset only once tickActive is false.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick only the request is recorded. Otherwise the chain from Reset0 runs with agent
	/// and data bound, and the last-ticked IDs and context then return to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = M.ActionType.Unknown;
		lastTickedDecorator = M.DecoratorType.Unknown;
		activeContext = M.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches by ID. The init, string and float values are stored first so forwards and agent
	/// methods can read them through TickInit, ActiveStringParameter and ActiveFloatParameter
	/// during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		// Each case follows one pattern. When init is true, the init forward or else the impl's
		// Init method runs first, and a Failure there ends the call with Failure before any tick.
		// If neither is available, the init step is skipped.
		case 29:
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			// The tick step tries the tick forward, then the impl's Tick method, then the agent's
			// generic Tick; the first one available supplies the result.
			if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27:
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if (init)
			{
				if (AIFSendMessage != null)
				{
					if (AIFSendMessage(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSendMessageAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFSendMessage != null)
			{
				result = ATFSendMessage(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSendMessageAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if (init)
			{
				if (AIFSeekTarget != null)
				{
					if (AIFSeekTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFSeekTarget != null)
			{
				result = ATFSeekTarget(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 3:
			if (init)
			{
				if (AIFAttack != null)
				{
					if (AIFAttack(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFAttack != null)
			{
				result = ATFAttack(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init)
			{
				if (AIFEvadeTarget != null)
				{
					if (AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if (init)
			{
				if (AIFDieEffect != null)
				{
					if (AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFDieEffect != null)
			{
				result = ATFDieEffect(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if (init)
			{
				if (AIFNotifyDeath != null)
				{
					if (AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFNotifyDeath != null)
			{
				result = ATFNotifyDeath(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if (init)
			{
				if (AIFAdjustExperience != null)
				{
					if (AIFAdjustExperience(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFAdjustExperience != null)
			{
				result = ATFAdjustExperience(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if (init)
			{
				if (AIFDestroy != null)
				{
					if (AIFDestroy(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFDestroy != null)
			{
				result = ATFDestroy(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Decorator IDs use the same init-then-tick pattern, calling the impl's Decorator methods.
		// The decorator nodes then use the result to choose what to do with their child.
		case 42:
			if (init)
			{
				if (DIFWhileAlive != null)
				{
					if (DIFWhileAlive(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileAlive != null)
			{
				result = DTFWhileAlive(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 47:
			if (init)
			{
				if (DIFWhileNotCreative != null)
				{
					if (DIFWhileNotCreative(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileNotCreative != null)
			{
				result = DTFWhileNotCreative(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 57:
			if (init)
			{
				if (DIFWhileTargetIsPlayer != null)
				{
					if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileTargetIsPlayer != null)
			{
				result = DTFWhileTargetIsPlayer(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 46:
			if (init)
			{
				if (DIFWhileNotAngry != null)
				{
					if (DIFWhileNotAngry(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileNotAngry != null)
			{
				result = DTFWhileNotAngry(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 36:
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 43:
			if (init)
			{
				if (DIFWhileAngry != null)
				{
					if (DIFWhileAngry(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileAngry != null)
			{
				result = DTFWhileAngry(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 58:
			if (init)
			{
				if (DIFWhileTargetNotInRange != null)
				{
					if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileTargetNotInRange != null)
			{
				result = DTFWhileTargetNotInRange(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 54:
			if (init)
			{
				if (DIFWhileTargetInRange != null)
				{
					if (DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileTargetInRange != null)
			{
				result = DTFWhileTargetInRange(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 45:
			if (init)
			{
				if (DIFWhileHealth != null)
				{
					if (DIFWhileHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileHealth != null)
			{
				result = DTFWhileHealth(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 48:
			if (init)
			{
				if (DIFWhileNotHealth != null)
				{
					if (DIFWhileNotHealth(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileNotHealth != null)
			{
				result = DTFWhileNotHealth(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 56:
			if (init)
			{
				if (DIFWhileTargetIsMob != null)
				{
					if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhileTargetIsMob != null)
			{
				result = DTFWhileTargetIsMob(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An unknown ID is logged and reported as Failure. For an action node this fails the
		// enclosing sequence; for a decorator node the gate logic turns it into Success.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch, including the error path.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		// A registered reset forward replaces both the impl reset and the generic agent Reset, and
		// the method returns right after calling it.
		case 29:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case 27:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case 33:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case 34:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case 25:
			if (ARFSendMessage != null)
			{
				ARFSendMessage(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSendMessageAction(sender);
			}
			break;
		case 24:
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
			}
			break;
		case 3:
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
			}
			break;
		case 12:
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
			}
			break;
		case 8:
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
			}
			break;
		case 19:
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
			}
			break;
		case 1:
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			}
			break;
		case 7:
			if (ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
			}
			break;
		case 42:
			if (DRFWhileAlive != null)
			{
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
			}
			break;
		case 47:
			if (DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
			}
			break;
		case 57:
			if (DRFWhileTargetIsPlayer != null)
			{
				DRFWhileTargetIsPlayer(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
			}
			break;
		case 46:
			if (DRFWhileNotAngry != null)
			{
				DRFWhileNotAngry(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
			}
			break;
		case 36:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		case 43:
			if (DRFWhileAngry != null)
			{
				DRFWhileAngry(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
			}
			break;
		case 58:
			if (DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
			}
			break;
		case 54:
			if (DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
			}
			break;
		case 45:
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
			}
			break;
		case 48:
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
			}
			break;
		case 56:
			if (DRFWhileTargetIsMob != null)
			{
				DRFWhileTargetIsMob(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
			}
			break;
		}
		// Reached for impl agents after their specific reset, for other agents, and for IDs with
		// no case, so it runs whenever no reset forward was used.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Assigning null clears a slot. IDs not listed return false and change nothing, so the caller
	/// learns which IDs this tree handles.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 29:
			AIFStop = init;
			break;
		case 27:
			AIFStartAnimation = init;
			break;
		case 33:
			AIFWait = init;
			break;
		case 34:
			AIFWalkRandomDir = init;
			break;
		case 25:
			AIFSendMessage = init;
			break;
		case 24:
			AIFSeekTarget = init;
			break;
		case 3:
			AIFAttack = init;
			break;
		case 12:
			AIFEvadeTarget = init;
			break;
		case 8:
			AIFDieEffect = init;
			break;
		case 19:
			AIFNotifyDeath = init;
			break;
		case 1:
			AIFAdjustExperience = init;
			break;
		case 7:
			AIFDestroy = init;
			break;
		case 42:
			DIFWhileAlive = init;
			break;
		case 47:
			DIFWhileNotCreative = init;
			break;
		case 57:
			DIFWhileTargetIsPlayer = init;
			break;
		case 46:
			DIFWhileNotAngry = init;
			break;
		case 36:
			DIFDuration = init;
			break;
		case 43:
			DIFWhileAngry = init;
			break;
		case 58:
			DIFWhileTargetNotInRange = init;
			break;
		case 54:
			DIFWhileTargetInRange = init;
			break;
		case 45:
			DIFWhileHealth = init;
			break;
		case 48:
			DIFWhileNotHealth = init;
			break;
		case 56:
			DIFWhileTargetIsMob = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID-to-slot mapping as SetInitForward, for the per-tick forwards.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 29:
			ATFStop = tick;
			break;
		case 27:
			ATFStartAnimation = tick;
			break;
		case 33:
			ATFWait = tick;
			break;
		case 34:
			ATFWalkRandomDir = tick;
			break;
		case 25:
			ATFSendMessage = tick;
			break;
		case 24:
			ATFSeekTarget = tick;
			break;
		case 3:
			ATFAttack = tick;
			break;
		case 12:
			ATFEvadeTarget = tick;
			break;
		case 8:
			ATFDieEffect = tick;
			break;
		case 19:
			ATFNotifyDeath = tick;
			break;
		case 1:
			ATFAdjustExperience = tick;
			break;
		case 7:
			ATFDestroy = tick;
			break;
		case 42:
			DTFWhileAlive = tick;
			break;
		case 47:
			DTFWhileNotCreative = tick;
			break;
		case 57:
			DTFWhileTargetIsPlayer = tick;
			break;
		case 46:
			DTFWhileNotAngry = tick;
			break;
		case 36:
			DTFDuration = tick;
			break;
		case 43:
			DTFWhileAngry = tick;
			break;
		case 58:
			DTFWhileTargetNotInRange = tick;
			break;
		case 54:
			DTFWhileTargetInRange = tick;
			break;
		case 45:
			DTFWhileHealth = tick;
			break;
		case 48:
			DTFWhileNotHealth = tick;
			break;
		case 56:
			DTFWhileTargetIsMob = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same mapping again, for the reset forwards.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 29:
			ARFStop = reset;
			break;
		case 27:
			ARFStartAnimation = reset;
			break;
		case 33:
			ARFWait = reset;
			break;
		case 34:
			ARFWalkRandomDir = reset;
			break;
		case 25:
			ARFSendMessage = reset;
			break;
		case 24:
			ARFSeekTarget = reset;
			break;
		case 3:
			ARFAttack = reset;
			break;
		case 12:
			ARFEvadeTarget = reset;
			break;
		case 8:
			ARFDieEffect = reset;
			break;
		case 19:
			ARFNotifyDeath = reset;
			break;
		case 1:
			ARFAdjustExperience = reset;
			break;
		case 7:
			ARFDestroy = reset;
			break;
		case 42:
			DRFWhileAlive = reset;
			break;
		case 47:
			DRFWhileNotCreative = reset;
			break;
		case 57:
			DRFWhileTargetIsPlayer = reset;
			break;
		case 46:
			DRFWhileNotAngry = reset;
			break;
		case 36:
			DRFDuration = reset;
			break;
		case 43:
			DRFWhileAngry = reset;
			break;
		case 58:
			DRFWhileTargetNotInRange = reset;
			break;
		case 54:
			DRFWhileTargetInRange = reset;
			break;
		case 45:
			DRFWhileHealth = reset;
			break;
		case 48:
			DRFWhileNotHealth = reset;
			break;
		case 56:
			DRFWhileTargetIsMob = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards(object target)
	{
		// A null target does nothing; otherwise each of the 23 IDs is registered under its name
		// suffix through the base overload.
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 25, "SendMessageAction");
			ReflectForwards(target, 24, "SeekTargetAction");
			ReflectForwards(target, 3, "AttackAction");
			ReflectForwards(target, 12, "EvadeTargetAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 42, "WhileAliveDecorator");
			ReflectForwards(target, 47, "WhileNotCreativeDecorator");
			ReflectForwards(target, 57, "WhileTargetIsPlayerDecorator");
			ReflectForwards(target, 46, "WhileNotAngryDecorator");
			ReflectForwards(target, 36, "DurationDecorator");
			ReflectForwards(target, 43, "WhileAngryDecorator");
			ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 45, "WhileHealthDecorator");
			ReflectForwards(target, 48, "WhileNotHealthDecorator");
			ReflectForwards(target, 56, "WhileTargetIsMobDecorator");
		}
	}

	/// <summary>
	/// Passes all 69 forward fields by reference to Resources.ClearDelegate, together with target.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Resources.ClearDelegate(ref AIFStop, target);
		Resources.ClearDelegate(ref ATFStop, target);
		Resources.ClearDelegate(ref ARFStop, target);
		Resources.ClearDelegate(ref AIFStartAnimation, target);
		Resources.ClearDelegate(ref ATFStartAnimation, target);
		Resources.ClearDelegate(ref ARFStartAnimation, target);
		Resources.ClearDelegate(ref AIFWait, target);
		Resources.ClearDelegate(ref ATFWait, target);
		Resources.ClearDelegate(ref ARFWait, target);
		Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		Resources.ClearDelegate(ref AIFSendMessage, target);
		Resources.ClearDelegate(ref ATFSendMessage, target);
		Resources.ClearDelegate(ref ARFSendMessage, target);
		Resources.ClearDelegate(ref AIFSeekTarget, target);
		Resources.ClearDelegate(ref ATFSeekTarget, target);
		Resources.ClearDelegate(ref ARFSeekTarget, target);
		Resources.ClearDelegate(ref AIFAttack, target);
		Resources.ClearDelegate(ref ATFAttack, target);
		Resources.ClearDelegate(ref ARFAttack, target);
		Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Resources.ClearDelegate(ref AIFDieEffect, target);
		Resources.ClearDelegate(ref ATFDieEffect, target);
		Resources.ClearDelegate(ref ARFDieEffect, target);
		Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Resources.ClearDelegate(ref ARFNotifyDeath, target);
		Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Resources.ClearDelegate(ref ARFAdjustExperience, target);
		Resources.ClearDelegate(ref AIFDestroy, target);
		Resources.ClearDelegate(ref ATFDestroy, target);
		Resources.ClearDelegate(ref ARFDestroy, target);
		Resources.ClearDelegate(ref DIFWhileAlive, target);
		Resources.ClearDelegate(ref DTFWhileAlive, target);
		Resources.ClearDelegate(ref DRFWhileAlive, target);
		Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Resources.ClearDelegate(ref DRFWhileNotCreative, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
		Resources.ClearDelegate(ref DIFWhileNotAngry, target);
		Resources.ClearDelegate(ref DTFWhileNotAngry, target);
		Resources.ClearDelegate(ref DRFWhileNotAngry, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhileAngry, target);
		Resources.ClearDelegate(ref DTFWhileAngry, target);
		Resources.ClearDelegate(ref DRFWhileAngry, target);
		Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		Resources.ClearDelegate(ref DIFWhileHealth, target);
		Resources.ClearDelegate(ref DTFWhileHealth, target);
		Resources.ClearDelegate(ref DRFWhileHealth, target);
		Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
		Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
	}

	/// <summary>
	/// Root sequence. With idx0 0, a Success from the WhileAlive branch sets idx0 to 1, and Tick0
	/// calls itself, so ref15 is ticked in the same Tick. If ref15 returns Running, the next Tick
	/// resumes at idx0 1; when ref15 succeeds, idx0 reaches 2, Reset0 clears it and Success is
	/// returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult;
		switch (idx0)
		{
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick15(sender);
			break;
		// An out-of-range index resets the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return idx0 switch
			{
				1 => Tick0(sender), 
				_ => BehaveResult.Running, 
			};
		// A failing child resets the whole root, so the next run starts again at the WhileAlive
		// branch.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset0(Tree sender)
	{
		// Puts idx0 back to 0 and resets both children. Their own rst guards skip any child that
		// already reset itself when it finished.
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset15(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator WhileAlive (42) gates the Tick2 sequence. Success ticks the child and passes on
	/// its finished result. Failure resets the branch and reports Success. Running still ticks the
	/// child but keeps the branch running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(42, init1, sender, string.Empty, 0f);
		// Written after TickAgent returns, so it names this decorator even when the dispatch
		// failed.
		sender.LastTickedDecorator = 42;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				// The child is still running, so later ticks pass init false and the decorator's
				// init step is not repeated.
				init1 = false;
				return BehaveResult.Running;
			}
		// A failing gate counts as a completed step. When 42 fails, Tick1 returns Success and
		// Tick0 moves straight on to ref15 in the same call.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		// While the gate reports Running, the child is ticked anyway. If the child finishes, only
		// the child is reset, so it starts over on the next tick while the decorator keeps the
		// branch running.
		default:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset1(Tree sender)
	{
		// Arms the decorator for a fresh init, resets decorator 42 through sender.ResetAgent, then
		// resets the whole child sequence.
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(42, sender, string.Empty, 0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Two-step sequence: the WhileNotCreative branch, then ref14. Unlike Tick0 and Tick4, a
	/// child's Success returns Running instead of ticking the next child at once, so each child
	/// starts on a later tick.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult behaveResult;
		switch (idx2)
		{
		case 0:
			behaveResult = Tick3(sender);
			break;
		case 1:
			behaveResult = Tick14(sender);
			break;
		default:
			Reset2(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			// For example, Tick3 succeeds with idx2 0, so idx2 becomes 1 and Running is returned.
			// The following Tick reaches Tick14, and its Success sets idx2 to 2, resets the
			// sequence and returns Success.
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset14(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// WhileNotCreative (47) gates the Tick4 sequence, with the same outcome rules as Tick1. A
	/// Failure from 47 counts as success, so Tick2 goes on to ref14 on a later tick.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(47, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 47;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				init3 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			switch (Tick4(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(47, sender, string.Empty, 0f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Sequence of the WhileTargetIsPlayer and WhileTargetIsMob branches. Like Tick0, it recurses
	/// once after the first child succeeds, so when Tick5 reports Success for a closed gate, Tick12
	/// is ticked in the same call.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult;
		switch (idx4)
		{
		case 0:
			behaveResult = Tick5(sender);
			break;
		case 1:
			behaveResult = Tick12(sender);
			break;
		default:
			Reset4(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx4++;
			if (idx4 >= 2)
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			// idx4 can only be 1 here, because 2 has already returned, so this always re-enters
			// Tick4 for the second child.
			return idx4 switch
			{
				1 => Tick4(sender), 
				_ => BehaveResult.Running, 
			};
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset4(Tree sender)
	{
		// Resets idx4 and both gated branches; each branch's rst flag decides whether its reset
		// actually runs.
		if (rst4)
		{
			idx4 = 0;
			Reset5(sender);
			Reset12(sender);
			rst4 = false;
		}
	}

	/// <summary>
	/// WhileTargetIsPlayer (57) gates the three-step Tick6 sequence, with the same outcome rules as
	/// Tick1.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(57, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 57;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick6(sender))
			{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				init5 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Success;
		default:
			switch (Tick6(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset6(sender);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(57, sender, string.Empty, 0f);
			Reset6(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Three-step sequence, one child per tick. The WhileNotAngry branch succeeds, so idx6 becomes
	/// 1 and Running is returned. Next tick the message action succeeds, so idx6 becomes 2 and
	/// Running is returned. Next tick the WhileAngry branch succeeds, so idx6 becomes 3, Reset6
	/// runs and Success is returned.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult;
		switch (idx6)
		{
		case 0:
			behaveResult = Tick7(sender);
			break;
		case 1:
			behaveResult = Tick9(sender);
			break;
		case 2:
			behaveResult = Tick10(sender);
			break;
		default:
			Reset6(sender);
			return BehaveResult.Success;
		}
		switch (behaveResult)
		{
		case BehaveResult.Success:
			idx6++;
			if (idx6 >= 3)
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// A Failure at any step resets idx6 to 0, so a later run starts again at the
			// WhileNotAngry branch.
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	private void Reset6(Tree sender)
	{
		// Resets all three children, reaching only those whose rst flag is set.
		if (rst6)
		{
			idx6 = 0;
			Reset7(sender);
			Reset9(sender);
			Reset10(sender);
			rst6 = false;
		}
	}

	/// <summary>
	/// WhileNotAngry (46) gates the ref8 subtree, the first step of Tick6.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = sender.TickAgent(46, init7, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 46;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				init7 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Success;
		default:
			switch (Tick8(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset8(sender);
				break;
			}
			init7 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			init7 = true;
			sender.ResetAgent(46, sender, string.Empty, 0f);
			Reset8(sender);
			rst7 = false;
		}
	}

	/// <summary>
	/// Ticks ref8 with the sender's current agent and data. A finished result resets ref8 so its
	/// next Tick starts fresh, while Running leaves its progress in place.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult behaveResult = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (rst8)
		{
			// Uses the same sender agent and data as the Tick call.
			ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst8 = false;
		}
	}

	/// <summary>
	/// SendMessage action (25) with the string parameter "ChangeNameColor". TickAgent exposes it
	/// through ActiveStringParameter during the call, and Reset9 passes the same string to
	/// ResetAgent.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult behaveResult = sender.TickAgent(25, init9, sender, "ChangeNameColor", 0f);
		sender.LastTickedAction = 25;
		// Any finished result arms the init step again; Running keeps later ticks from repeating
		// it.
		init9 = behaveResult != BehaveResult.Running;
		if (behaveResult == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (rst9)
		{
			init9 = true;
			sender.ResetAgent(25, sender, "ChangeNameColor", 0f);
			rst9 = false;
		}
	}

	/// <summary>
	/// WhileAngry (43) gates the ref11 subtree, the last step of Tick6.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaveResult = sender.TickAgent(43, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick11(sender))
			{
			case BehaveResult.Success:
				Reset10(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			default:
				init10 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Success;
		default:
			switch (Tick11(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset11(sender);
				break;
			}
			init10 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset10(Tree sender)
	{
		if (rst10)
		{
			init10 = true;
			sender.ResetAgent(43, sender, string.Empty, 0f);
			Reset11(sender);
			rst10 = false;
		}
	}

	/// <summary>
	/// Ticks ref11 with the sender's agent and data; a finished result resets it.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult behaveResult = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if (rst11)
		{
			ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst11 = false;
		}
	}

	/// <summary>
	/// WhileTargetIsMob (56) gates ref13, the second step of Tick4.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult behaveResult = sender.TickAgent(56, init12, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 56;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (Tick13(sender))
			{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				init12 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Success;
		default:
			switch (Tick13(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset13(sender);
				break;
			}
			init12 = false;
			return BehaveResult.Running;
		}
	}

	private void Reset12(Tree sender)
	{
		if (rst12)
		{
			init12 = true;
			sender.ResetAgent(56, sender, string.Empty, 0f);
			Reset13(sender);
			rst12 = false;
		}
	}

	/// <summary>
	/// Ticks ref13, which is separate from ref11 even though it is the same type.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult behaveResult = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13(Tree sender)
	{
		if (rst13)
		{
			ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst13 = false;
		}
	}

	/// <summary>
	/// ref14 is the second step of Tick2, reached only on a tick after the WhileNotCreative branch
	/// reports Success.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult behaveResult = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset14(Tree sender)
	{
		if (rst14)
		{
			ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst14 = false;
		}
	}

	/// <summary>
	/// ref15 is the root's second step, reached after the WhileAlive branch reports Success or its
	/// gate fails.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult behaveResult = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Tree sender)
	{
		// Like the other subtree resets, this acts only if Tick15 ran since the last reset.
		if (rst15)
		{
			ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst15 = false;
		}
	}
}
