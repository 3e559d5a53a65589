/*
 * Runs a two-stage behaviour for an agent. In the first stage, decorator 42 wraps an inner
 * sequence: nested tree BTBehaviourLibraryT3 under decorator 51, then nested tree
 * BTBehaviourLibraryT2 under decorator 52. Once that stage succeeds, the nested
 * BTBehaviourLibraryT0 runs as the second stage. Tick0 and Tick2 are sequences that keep their
 * position in idx0 and idx2 and return Running after each non-final success, so each later part
 * starts on a later Tick. TickAgent and ResetAgent dispatch decorators and actions by id,
 * preferring forward delegates, then BABehaviourLibrary_BehaviourImpl methods, then the agent's
 * generic calls.
 */
using System;
using Behave.Runtime;
using M = BLBehaviourLibrary;
using CX = BLBehaviourLibrary.ContextType;
using A = BLBehaviourLibrary.ActionType;
using D = BLBehaviourLibrary.DecoratorType;

public class BTBehaviourLibraryT1 : Tree
{
	/// <summary>
	/// Float argument of the TickAgent or ResetAgent call in progress. TickAgent sets it back to 0
	/// when it finishes.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Agent and data of the current Tick or Reset, held only for the length of that call. When the
	/// sender is this tree, the nested trees are handed these values through sender.ActiveAgent and
	/// sender.ActiveData.
	/// </summary>
	private IAgent activeAgent;

	private object activeData;

	/// <summary>
	/// Nested tree of the node last entered, as set by SetActiveComponent. It keeps that value
	/// after the node returns until another node is entered.
	/// </summary>
	private Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Raw id of whichever of action or decorator was recorded last. Both last-ticked setters
	/// overwrite it.
	/// </summary>
	private int lastTicked = 0;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	/// <summary>
	/// True only while Tick is inside Tick0. Reset checks it so that a reset during evaluation is
	/// deferred.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set when Reset is deferred during a tick, so that Tick can run the reset afterwards.
	/// </summary>
	private bool resetRequest;

	private bool init;

	private CX activeContext = M.ContextType.Unknown;

	private A lastTickedAction = M.ActionType.Unknown;

	private D lastTickedDecorator = M.DecoratorType.Unknown;

	/// <summary>
	/// Forward delegates, three per id, for init, tick and reset. The A fields serve action ids and
	/// the D fields serve decorator ids. TickAgent and ResetAgent treat both kinds the same way and
	/// fall back when a field is null.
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

	private TickForward AIFTeleportToPlayer;

	private TickForward ATFTeleportToPlayer;

	private ResetForward ARFTeleportToPlayer;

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
	/// Decorator forwards for ids 42, 51, 36 and 52. They go through the same TickAgent switch as
	/// the actions.
	/// </summary>
	private TickForward DIFWhileAlive;

	private TickForward DTFWhileAlive;

	private ResetForward DRFWhileAlive;

	private TickForward DIFWhilePlayerInRange;

	private TickForward DTFWhilePlayerInRange;

	private ResetForward DRFWhilePlayerInRange;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	private TickForward DIFWhilePlayerNotInRange;

	private TickForward DTFWhilePlayerNotInRange;

	private ResetForward DRFWhilePlayerNotInRange;

	/// <summary>
	/// Position in the top sequence: 0 for the decorated stage in Tick1 and 1 for the nested tree
	/// in Tick7.
	/// </summary>
	private int idx0;

	private bool rst0;

	/// <summary>
	/// Init flag passed with decorator 42. It stays true until a call leaves the stage running, and
	/// Reset1 sets it back to true.
	/// </summary>
	private bool init1 = true;

	private bool rst1;

	/// <summary>
	/// Position in the inner sequence: 0 for Tick3 and 1 for Tick5.
	/// </summary>
	private int idx2;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	/// <summary>
	/// rst4, rst6 and rst7 mark that a nested tree was ticked and must be sent Reset. Those nodes
	/// have no init flag of their own.
	/// </summary>
	private bool rst4;

	/// <summary>
	/// The nested trees are built with their parameterless constructors, so they get no agent of
	/// their own and run on the agent, sender and data this tree passes them.
	/// </summary>
	private BTBehaviourLibraryT3 ref4 = new BTBehaviourLibraryT3();

	private bool init5 = true;

	private bool rst5;

	private bool rst6;

	private BTBehaviourLibraryT2 ref6 = new BTBehaviourLibraryT2();

	private bool rst7;

	/// <summary>
	/// ref7 is the tree in BTBehaviourLibraryT0.cs. Its steps call TickAgent on the sender passed
	/// in Tick7, so when this tree is that sender, its dispatch must handle action ids 29, 8, 19,
	/// 1, 33 and 7.
	/// </summary>
	private BTBehaviourLibraryT0 ref7 = new BTBehaviourLibraryT0();

	/// <summary>
	/// Core.Init runs before Init(agent). When reflectAgent is true, ReflectForwards binds the
	/// agent's matching methods as forwards.
	/// </summary>
	internal BTBehaviourLibraryT1(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT1(IAgent agent)
		: this(agent, reflectAgent: true)
	{
	}

	/// <summary>
	/// This agent type is reached by the type checks in TickAgent and ResetAgent, so this overload
	/// skips reflection.
	/// </summary>
	internal BTBehaviourLibraryT1(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, reflectAgent: false)
	{
	}

	/// <summary>
	/// Calls neither Init nor ReflectForwards. Agent and data reach this tree only as arguments to
	/// Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryT1()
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

	public override string Name => "DECORATION/Lizard";

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent => activeComponent;

	public override bool TickInit => init;

	public override Tree ActiveReferenceTree => activeReferenceTree;

	public override int DataSize => 56;

	public override bool DebugAvailable => false;

	public override byte[] AssetData => null;

	/// <summary>
	/// Reports true in every case, and the setter ignores assignments.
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
	/// Maps node numbers to nested trees. ActiveReferenceTree shows BTBehaviourLibraryT3 while node
	/// 4 runs, BTBehaviourLibraryT2 for node 6 and BTBehaviourLibraryT0 for node 7, and null for
	/// every other node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 4:
			activeReferenceTree = ref4;
			break;
		case 6:
			activeReferenceTree = ref6;
			break;
		case 7:
			activeReferenceTree = ref7;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Evaluates the tree once. Agent and data are held in fields only while Tick0 runs, and
	/// lastTickTime is stamped from Resources.Time first.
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
		// A Reset that arrived during Tick0 was only flagged. It runs here, after tickActive has
		// been cleared, with the same agent, sender and data.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// When not deferred, this resets the top sequence, which cascades through the decorators and
	/// into the nested trees through their own Reset. It then clears the last-ticked ids and the
	/// context.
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
	/// Dispatches one id for one tick across nine actions and four decorators. On init, a Failure
	/// from the init forward or the impl's Init method fails the step without a tick call.
	/// Otherwise the result comes from the tick forward, else the impl's Tick method, else the
	/// agent's generic Tick.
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
		// Ids 27, 34, 31 and 36 are handled here but are not ticked by this tree's own nodes,
		// which send only 42, 51 and 52.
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
		case 31:
			if (init)
			{
				if (AIFTeleportToPlayer != null)
				{
					if (AIFTeleportToPlayer(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitTeleportToPlayerAction(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFTeleportToPlayer != null)
			{
				result = ATFTeleportToPlayer(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickTeleportToPlayerAction(sender);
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
		// From here the cases are decorators. Their result decides whether the decorated child is
		// ticked; Tick1 shows how Success, Failure and Running are read.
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
		case 51:
			if (init)
			{
				if (DIFWhilePlayerInRange != null)
				{
					if (DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerInRangeDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhilePlayerInRange != null)
			{
				result = DTFWhilePlayerInRange(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerInRangeDecorator(sender);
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
		case 52:
			if (init)
			{
				if (DIFWhilePlayerNotInRange != null)
				{
					if (DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhilePlayerNotInRangeDecorator(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFWhilePlayerNotInRange != null)
			{
				result = DTFWhilePlayerNotInRange(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhilePlayerNotInRangeDecorator(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An unlisted id is logged through Resources.LogError and fails the call.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// These lines run after every case, including a failed init, because each break leaves
		// only the switch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// When a reset forward is set, it is called and the method returns at once. In that case
	/// neither the impl's Reset method nor the generic agent Reset runs, and the string and float
	/// parameters keep their passed values.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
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
		case 31:
			if (ARFTeleportToPlayer != null)
			{
				ARFTeleportToPlayer(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetTeleportToPlayerAction(sender);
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
		case 51:
			if (DRFWhilePlayerInRange != null)
			{
				DRFWhilePlayerInRange(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerInRangeDecorator(sender);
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
		case 52:
			if (DRFWhilePlayerNotInRange != null)
			{
				DRFWhilePlayerNotInRange(sender);
				activeID = -1;
				return;
			}
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhilePlayerNotInRangeDecorator(sender);
			}
			break;
		}
		// Reached when no reset forward handled the id, including unlisted ids.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores the init delegate for a known id and returns true. An unknown id changes no field and
	/// returns false, and null restores the fallback.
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
		case 31:
			AIFTeleportToPlayer = init;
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
		case 51:
			DIFWhilePlayerInRange = init;
			break;
		case 36:
			DIFDuration = init;
			break;
		case 52:
			DIFWhilePlayerNotInRange = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping as SetInitForward, for the per-tick delegate.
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
		case 31:
			ATFTeleportToPlayer = tick;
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
		case 51:
			DTFWhilePlayerInRange = tick;
			break;
		case 36:
			DTFDuration = tick;
			break;
		case 52:
			DTFWhilePlayerNotInRange = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same id mapping, for the delegate ResetAgent calls.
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
		case 31:
			ARFTeleportToPlayer = reset;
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
		case 51:
			DRFWhilePlayerInRange = reset;
			break;
		case 36:
			DRFDuration = reset;
			break;
		case 52:
			DRFWhilePlayerNotInRange = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Action ids are paired with names ending in Action and decorator ids with names ending in
	/// Decorator. A null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			ReflectForwards(target, 27, "StartAnimationAction");
			ReflectForwards(target, 33, "WaitAction");
			ReflectForwards(target, 34, "WalkRandomDirAction");
			ReflectForwards(target, 31, "TeleportToPlayerAction");
			ReflectForwards(target, 8, "DieEffectAction");
			ReflectForwards(target, 19, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 7, "DestroyAction");
			ReflectForwards(target, 42, "WhileAliveDecorator");
			ReflectForwards(target, 51, "WhilePlayerInRangeDecorator");
			ReflectForwards(target, 36, "DurationDecorator");
			ReflectForwards(target, 52, "WhilePlayerNotInRangeDecorator");
		}
	}

	/// <summary>
	/// Passes each of the thirty-nine forward fields by reference, together with the target, to
	/// Resources.ClearDelegate.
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
		Resources.ClearDelegate(ref AIFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ATFTeleportToPlayer, target);
		Resources.ClearDelegate(ref ARFTeleportToPlayer, target);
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
		Resources.ClearDelegate(ref DIFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerInRange, target);
		Resources.ClearDelegate(ref DIFDuration, target);
		Resources.ClearDelegate(ref DTFDuration, target);
		Resources.ClearDelegate(ref DRFDuration, target);
		Resources.ClearDelegate(ref DIFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DTFWhilePlayerNotInRange, target);
		Resources.ClearDelegate(ref DRFWhilePlayerNotInRange, target);
	}

	/// <summary>
	/// Unlike the death tree's sequence, a success that is not the last returns Running instead of
	/// moving on in the same call. Example: Tick1 succeeds, so idx0 becomes 1 and Tick0 returns
	/// Running. On the next Tick, Tick7 succeeds, so idx0 becomes 2, the sequence resets and Tick0
	/// returns Success.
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
			behaveResult = Tick7(sender);
			break;
		// An idx0 outside 0 to 1 resets the sequence and reports Success without ticking either
		// stage.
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
			return BehaveResult.Running;
		// Either stage failing resets both stages and fails the tree, so the next Tick starts
		// again at Tick1.
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets both stages, each guarded by its own rst flag, and puts idx0 back to 0.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset7(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Decorator node for id 42 over the inner sequence in Tick2. The decorator is ticked first on
	/// every call, with init1 true until a call has left the stage running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(42, init1, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 42;
		switch (behaveResult)
		{
		// Decorator Success: the child's final result becomes the stage's result. A running child
		// keeps the stage alive with init1 false.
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
				init1 = false;
				return BehaveResult.Running;
			}
		// Decorator Failure ends the stage as a Success without ticking the child, so the top
		// sequence moves on to the death tree. Reset1 also resets the child.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Success;
		// Decorator Running: the child still ticks. If the child finishes either way, only the
		// child is reset, so the inner sequence restarts from Tick3 on the next call while the
		// stage stays Running.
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

	/// <summary>
	/// Sends ResetAgent for decorator 42 and then resets the inner sequence. It is skipped when the
	/// stage has not been ticked since its last reset.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(42, sender, string.Empty, 0f);
			Reset2(sender);
			rst1 = false;
		}
	}

	/// <summary>
	/// Inner sequence of Tick3 then Tick5, with one success per call. Example: Tick3 succeeds, so
	/// idx2 becomes 1 and this returns Running. On the next call Tick5 succeeds, so idx2 becomes 2,
	/// the sequence resets and returns Success.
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
			behaveResult = Tick5(sender);
			break;
		// An idx2 outside 0 to 1 resets the inner sequence and reports Success.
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
			return BehaveResult.Running;
		// A failing child resets both children and fails the inner sequence.
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts idx2 back to 0 and resets both decorated children, each guarded by its own rst flag.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (rst2)
		{
			idx2 = 0;
			Reset3(sender);
			Reset5(sender);
			rst2 = false;
		}
	}

	/// <summary>
	/// Decorator 51 is passed 15 as its float parameter on every tick, and again on reset. It wraps
	/// nested tree ref4 with the same three-way handling as Tick1, so a decorator Failure counts as
	/// Success and Tick2 moves on to Tick5 without running ref4.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(51, init3, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 51;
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

	/// <summary>
	/// Resets decorator 51 with the same float parameter it was ticked with, then the nested tree
	/// below it.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (rst3)
		{
			init3 = true;
			sender.ResetAgent(51, sender, string.Empty, 15f);
			Reset4(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Ticks BTBehaviourLibraryT3 with the sender's agent and data and with this tree's sender. A
	/// result of Success or Failure resets the nested tree at once.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaveResult = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset sets activeAgent before Reset0, so when the sender is this tree the agent read here is
	/// set even for a reset that comes outside a Tick.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (rst4)
		{
			ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst4 = false;
		}
	}

	/// <summary>
	/// Works like Tick3, with decorator 52 and nested tree ref6. Its success, including a decorator
	/// Failure, finishes the inner sequence.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(52, init5, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 52;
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

	/// <summary>
	/// Resets decorator 52 with float parameter 15, then ref6.
	/// </summary>
	private void Reset5(Tree sender)
	{
		if (rst5)
		{
			init5 = true;
			sender.ResetAgent(52, sender, string.Empty, 15f);
			Reset6(sender);
			rst5 = false;
		}
	}

	/// <summary>
	/// Ticks BTBehaviourLibraryT2 with the sender's agent and data. A result of Success or Failure
	/// resets it at once.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaveResult = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the reset to the nested tree, guarded by rst6.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (rst6)
		{
			ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst6 = false;
		}
	}

	/// <summary>
	/// Runs the nested death tree as the second stage. That tree keeps its own step position
	/// between calls, so after a Running it resumes where it stopped.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult behaveResult = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		if (behaveResult == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// When ref7 has already reset its steps on completion, this call only clears its last-ticked
	/// ids and context. Otherwise it puts its step position back to 0 and sends ResetAgent for each
	/// of its steps ticked since their last reset.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (rst7)
		{
			ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
			rst7 = false;
		}
	}
}
