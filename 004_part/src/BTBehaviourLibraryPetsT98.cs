/*
 * Runs a two-step sequence for one agent: action 21 with the string parameter "Run", then action
 * 19 with the float parameter 15. Tick wraps each evaluation with the active agent and data and
 * defers any Reset that arrives mid-tick. Tick0 walks the sequence through Tick1 and Tick2, which
 * call back into sender.TickAgent and sender.ResetAgent. Those two methods send each id to the
 * forward delegates bound through the Set*Forward methods or ReflectForwards, and use the agent's
 * own Tick and Reset when a slot is null. The rst and init flags, shared by the Tick and Reset
 * methods, decide which nodes need resetting and when an init forward fires.
 */
using Behave.Runtime;

/// <summary>
/// Follow tree: the same sequence as the evade tree, but the second action moves after the player.
/// </summary>
public class BTBehaviourLibraryPetsT98 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called while tickActive is true. Tick checks it after Tick0 returns
	/// and runs the reset then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Holds the init argument of the most recent TickAgent call and is exposed through TickInit.
	/// Unlike the id and parameters, it is not cleared when TickAgent returns.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action has three slots. The AIF slot runs only on init ticks, the ATF slot on every
	/// tick and the ARF slot on reset. A null ATF or ARF slot hands that step to the agent's own
	/// Tick or Reset.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekPlayer;
	private TickForward ATFSeekPlayer;
	private ResetForward ARFSeekPlayer;
	/// <summary>
	/// idx0 is the index of the sequence child to tick next and is 0 or 1 between ticks. The rst
	/// flags mark nodes that were ticked since their last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Core.Init runs before base.Init, and forwards are reflected from the agent only after the
	/// base is initialised. The assignments here repeat the field initialisers below.
	/// </summary>
	internal BTBehaviourLibraryPetsT98(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT98(IAgent agent) : this(agent, true)
	{
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Only Core.Init runs. No agent is attached, and every forward slot stays null until
	/// Set*Forward or ReflectForwards fills it.
	/// </summary>
	internal BTBehaviourLibraryPetsT98()
	{
		Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	public override bool TickActive
	{
		get
		{
			return tickActive;
		}
	}
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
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
			return activeID;
		}
	}
	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}
	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	public override int LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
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
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override float LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	public override string Name
	{
		get
		{
			return @"SNOWMAN/FollowPlayer";
		}
	}
	public override string ToString()
	{
		return Name;
	}
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	public override bool TickInit
	{
		get
		{
			return init;
		}
	}
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	public override int DataSize
	{
		get
		{
			return 46;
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
	/// ActiveComponent names the node being ticked: 0 for the sequence, 1 for the "Run" action and
	/// 2 for the follow action.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// tickActive goes true before Tick0, so any Reset issued from inside a forward is deferred.
	/// The deferred Reset receives the same agent, sender and data as this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return r;
	}
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// A reset during a tick is deferred until Tick0 returns, as in the evade tree.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// For a known id with init true, the AIF slot runs first. Only its Failure is kept; a Success
	/// or Running from it is discarded, and the result comes from the ATF slot or the agent's Tick.
	/// Example: init is true, AIF returns Running and ATF returns Success, so TickAgent returns
	/// Success.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int s = id;
		if (s == 21)
		{
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFStartAnimation != null)
				{
					r = ATFStartAnimation(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else if (s == 19)
		{
			if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFSeekPlayer != null)
				{
					r = ATFSeekPlayer(sender);
				}
				else
				{
					r = sender.ActiveAgent.Tick(sender);
				}
			}
		}
		else
		{
			// Only ids 21 and 19 belong to this tree. Any other id is logged and fails.
			Behave.Runtime.Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
			r = Behave.Runtime.BehaveResult.Failure;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return r;
	}
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int r = id;
		if (r == 21)
		{
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
		}
		else if (r == 19)
		{
			if (ARFSeekPlayer != null)
			{
				ARFSeekPlayer(sender);
				activeID = -1;
				return;
			}
		}
		// Used when no reset forward is bound for the id, or when the id is not one of this
		// tree's.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// A null init forward means TickAgent skips the init call and goes straight to the tick
	/// forward or the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int r = id;
		if (r == 21)
		{
			AIFStartAnimation = init;
		}
		else if (r == 19)
		{
			AIFSeekPlayer = init;
		}
		else
		{
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		int r = id;
		if (r == 21)
		{
			ATFStartAnimation = tick;
		}
		else if (r == 19)
		{
			ATFSeekPlayer = tick;
		}
		else
		{
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int r = id;
		if (r == 21)
		{
			ARFStartAnimation = reset;
		}
		else if (r == 19)
		{
			ARFSeekPlayer = reset;
		}
		else
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// A null target binds nothing. Ids 21 and 19 here must match the ids that TickAgent,
	/// ResetAgent and the Set*Forward methods switch on.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 21, @"StartAnimationAction");
			base.ReflectForwards(target, 19, @"SeekPlayerAction");
		}
	}
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekPlayer, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekPlayer, target);
	}
	/// <summary>
	/// Example: on the first Tick, idx0 is 0 and the animation returns Success. idx0 becomes 1, and
	/// the recursive call ticks the follow action, which returns Running, so the result is Running.
	/// On the next Tick, idx0 is 1, the follow action returns Success, idx0 reaches 2 and the
	/// sequence reports Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult r;
		switch (idx0)
		{
			case 0:
			r = Tick1(sender);
			break;
			case 1:
			r = Tick2(sender);
			break;
			default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (r)
		{
			case Behave.Runtime.BehaveResult.Success:
			idx0++;
			// Both children have succeeded, so the sequence resets idx0 to 0 and reports success.
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			// After the animation succeeds, this recursion starts the player-following action in
			// the same tick.
			if (idx0 - 1 == 0)
			{
				return Tick0(sender);
			}
			
			return Behave.Runtime.BehaveResult.Running;
			// A Failure from either child resets the sequence, so the next Tick starts again with
			// the "Run" action.
			case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// rst0 is set only in Tick0, so repeated resets are no-ops. Each child is reset only if its
	/// own rst flag is set.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Marking the node first means that a later Reset0, whatever the outcome, calls ResetAgent
		// for action 21.
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult r = sender.TickAgent(21, init1, sender, @"Run", 0f);
		sender.LastTickedAction = 21;
		// The init forward fires only when a run starts, not while the action keeps reporting
		// Running.
		init1 = r != Behave.Runtime.BehaveResult.Running;
		if (r == Behave.Runtime.BehaveResult.Success)
		{
			// Resetting on Success calls ResetAgent for action 21 at once and clears rst1, so the
			// Reset0 at the end of the sequence does not reset it a second time.
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(21, sender, @"Run", 0f);
		rst1 = false;
	}
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Follows the player with float parameter 15, which is visible through
		// ActiveFloatParameter only during the call.
		Behave.Runtime.BehaveResult r = sender.TickAgent(19, init2, sender, string.Empty, 15f);
		sender.LastTickedAction = 19;
		init2 = r != Behave.Runtime.BehaveResult.Running;
		if (r == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		// Reset passes the same 15 that Tick2 passes, so a reset forward reading
		// ActiveFloatParameter sees the value it saw while ticking.
		sender.ResetAgent(19, sender, string.Empty, 15f);
		rst2 = false;
	}
}
