/*
 * Runs a fixed behaviour tree as a three-step sequence: decorator 28 guarding subtree ref2,
 * decorator 26 guarding subtree ref4, and decorator 29 guarding an inner sequence of action 13
 * then action 10. Tick stores the agent and data, walks the nodes through Tick0 and the nested
 * TickN methods, clears them again, and then performs any reset requested mid-tick. Leaves and
 * decorators run through the sender's TickAgent and ResetAgent, which here dispatch by id to
 * forward delegates set by the Set*Forward methods or ReflectForwards, else to the agent. Each
 * TickN marks an rstN flag so ResetN only undoes nodes that started.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT13 : Tree
{
  private float activeFloatParameter = 0;
  private IAgent activeAgent = null;
  private object activeData = null;
  private Tree activeReferenceTree = null;
  private float lastTickTime = 0.0f;
  private int lastTicked = 0;
  /// <summary>
  /// tickActive is true only between the start and end of Tick, and resetRequest records a Reset
  /// that arrived in that window so Tick can carry it out afterwards.
  /// </summary>
  private bool tickActive = false;
  private bool resetRequest = false;
  private bool init = false;
  /// <summary>
  /// Forward delegates come in triples per id: an init forward that TickAgent runs only when told
  /// init is true, a tick forward run on each tick, and a reset forward used by ResetAgent. Any
  /// slot left null makes TickAgent or ResetAgent fall back to the agent itself.
  /// </summary>
  private TickForward AIFStop = null;
  private TickForward ATFStop = null;
  private ResetForward ARFStop = null;
  private TickForward AIFStartAnimation = null;
  private TickForward ATFStartAnimation = null;
  private ResetForward ARFStartAnimation = null;
  private TickForward AIFWait = null;
  private TickForward ATFWait = null;
  private ResetForward ARFWait = null;
  private TickForward AIFEnableBreath = null;
  private TickForward ATFEnableBreath = null;
  private ResetForward ARFEnableBreath = null;
  private TickForward AIFWalkRandomDir = null;
  private TickForward ATFWalkRandomDir = null;
  private ResetForward ARFWalkRandomDir = null;
  private TickForward AIFFlyRandomDir = null;
  private TickForward ATFFlyRandomDir = null;
  private ResetForward ARFFlyRandomDir = null;
  private TickForward AIFStopFlying = null;
  private TickForward ATFStopFlying = null;
  private ResetForward ARFStopFlying = null;
  private TickForward AIFFlyRandomDirHorisontal = null;
  private TickForward ATFFlyRandomDirHorisontal = null;
  private ResetForward ARFFlyRandomDirHorisontal = null;
  private TickForward AIFFly = null;
  private TickForward ATFFly = null;
  private ResetForward ARFFly = null;
  private TickForward AIFJump = null;
  private TickForward ATFJump = null;
  private ResetForward ARFJump = null;
  private TickForward DIFDuration = null;
  private TickForward DTFDuration = null;
  private ResetForward DRFDuration = null;
  private TickForward DIFIfGrounded = null;
  private TickForward DTFIfGrounded = null;
  private ResetForward DRFIfGrounded = null;
  private TickForward DIFIfRandom = null;
  private TickForward DTFIfRandom = null;
  private ResetForward DRFIfRandom = null;
  private TickForward DIFIfNotFlying = null;
  private TickForward DTFIfNotFlying = null;
  private ResetForward DRFIfNotFlying = null;
  private TickForward DIFIfFlying = null;
  private TickForward DTFIfFlying = null;
  private ResetForward DRFIfFlying = null;
  
  /// <summary>
  /// Binds the tree to an agent; with reflectAgent true the agent object is also handed to
  /// ReflectForwards so its forwards are wired by name. Core.Init runs first in every constructor
  /// of this class.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT13(IAgent agent, bool reflectAgent)
  {
    Behave.Runtime.Core.Init();
    
    this.Init(agent);
    if (reflectAgent)
      ReflectForwards(agent);
  }
  
  /// <summary>
  /// Same as the two-argument form with reflectAgent set to true.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT13(IAgent agent)
    : this(agent, true)
  {
  }
  
  /// <summary>
  /// activeID and the two parameter fields hold the current node's id and arguments while TickAgent
  /// or ResetAgent runs; TickAgent always restores -1, an empty string and zero before returning.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
  /// <summary>
  /// Each initN flag is true until its node has been ticked once without finishing; it is passed to
  /// TickAgent so the init forward runs only on the node's first tick, and ResetN sets it back to
  /// true.
  /// </summary>
  private bool init1 = true;
  /// <summary>
  /// ref2 and ref4 are the subtrees ticked at components 2 and 4; each instance of this tree
  /// creates its own.
  /// </summary>
  private BTBehaviourLibraryPrehistoricT14 ref2 = new BTBehaviourLibraryPrehistoricT14();
  private bool init3 = true;
  private BTBehaviourLibraryPrehistoricT15 ref4 = new BTBehaviourLibraryPrehistoricT15();
  private bool init5 = true;
  private bool init7 = true;
  private bool init8 = true;
  
  /// <summary>
  /// Builds an unbound tree: Init is not called and no forwards are reflected, so forwards have to
  /// be installed later through the Set*Forward methods or ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT13()
    : base()
  {
    Behave.Runtime.Core.Init();
  }
  
  
  public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
  
  public override bool TickActive { get { return tickActive; } }
  
  /// <summary>
  /// The context is stored as the library's ContextType enum but read and written as an int.
  /// </summary>
  public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; } }
  
  public override float Frequency { get { return 3; } }
  
  public override int ActiveID { get { return activeID; } }
  
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  
  public override IAgent ActiveAgent { get { return activeAgent; } }
  
  public override object ActiveData { get { return activeData; } }
  
  public override int LastTicked { get { return lastTicked; } }
  
  /// <summary>
  /// Setting the last ticked action or decorator also copies its numeric id into lastTicked, so
  /// LastTicked reports whichever of the two was set most recently.
  /// </summary>
  public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
  
  public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
  
  public override float LastTickTime { get { return lastTickTime; } }
  
  public override string Name { get { return "FLYING/DragonTargetNotInRange"; } }
  
  
  public override string ToString() { return Name; }
  
  public override int ActiveComponent { get { return activeComponent; } }
  
  public override bool TickInit { get { return init; } }
  
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  public override int DataSize { get { return 380; } }
  
  public override bool DebugAvailable { get { return false; } }
  
  public override byte[] AssetData { get { return null; } }

  /// <summary>
  /// Always reports plugged; any value assigned to the setter is discarded.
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
  /// Records which component is running and exposes the matching subtree through
  /// ActiveReferenceTree: component 2 maps to ref2, component 4 to ref4, and any other id clears
  /// it. For example entering Tick4 sets ref4, and the next call from Tick5 sets it back to null.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch (id)
    {
      case 2:
        activeReferenceTree = ref2;
        break;
      case 4:
        activeReferenceTree = ref4;
        break;
      default:
        activeReferenceTree = null;
        break;
    }
  }
  
  
  /// <summary>
  /// One frame of evaluation. The agent and data are stored only for the duration of Tick0 and
  /// cleared before returning, so forwards and the agent can reach them through this tree only
  /// while it is ticking.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // The tick start time is read from Resources.Time before any node runs.
    lastTickTime = Behave.Runtime.Resources.Time;
    BehaveResult r = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset called while tickActive was true only set resetRequest; it is carried out here,
    // after tickActive is false, so Reset does not defer it again.
    if (resetRequest == true)
      Reset(agent, sender, data);
    return r;
  }

  public override void Reset(IAgent agent, Tree sender, object data)
  {
    // A Reset during a tick is not run now: resetRequest is set and Tick calls Reset again once
    // Tick0 has returned.
    if (tickActive == true)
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
    // After the node state is cleared, the last ticked markers and the context return to Unknown;
    // lastTicked itself keeps its value.
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  }

  
  /// <summary>
  /// Runs one action or decorator by id. With init true, a non-null init forward runs first and a
  /// Failure from it fails the node without ticking; otherwise the tick forward runs, or, if none
  /// is set, the agent's own Tick is called with the sender. activeID and both parameters stay set
  /// during that call so the forward or agent can read them through this tree.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult r = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 20:
        // Example for id 20 with init true: if AIFStop returns Success or Running, ATFStop is then
        // called in the same call and its result returned; if AIFStop returns Failure, ATFStop is
        // skipped. Every other case follows this pattern with its own triple.
        if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFStop != null)
          r = ATFStop(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 19:
        if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFStartAnimation != null)
          r = ATFStartAnimation(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 22:
        if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFWait != null)
          r = ATFWait(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 8:
        if (init == true && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFEnableBreath != null)
          r = ATFEnableBreath(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 23:
        if (init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFWalkRandomDir != null)
          r = ATFWalkRandomDir(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 11:
        if (init == true && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFFlyRandomDir != null)
          r = ATFFlyRandomDir(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 21:
        if (init == true && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFStopFlying != null)
          r = ATFStopFlying(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 12:
        if (init == true && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFFlyRandomDirHorisontal != null)
          r = ATFFlyRandomDirHorisontal(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 10:
        if (init == true && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFFly != null)
          r = ATFFly(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 13:
        if (init == true && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (ATFJump != null)
          r = ATFJump(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 25:
        if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (DTFDuration != null)
          r = DTFDuration(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 27:
        if (init == true && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (DTFIfGrounded != null)
          r = DTFIfGrounded(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 29:
        if (init == true && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (DTFIfRandom != null)
          r = DTFIfRandom(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 28:
        if (init == true && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (DTFIfNotFlying != null)
          r = DTFIfNotFlying(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      case 26:
        if (init == true && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
          r = BehaveResult.Failure;
        else
        if (DTFIfFlying != null)
          r = DTFIfFlying(sender);
        else
          r = sender.ActiveAgent.Tick(sender);
        break;
      // Ids outside the fifteen this class handles are logged as an evaluation error and fail the
      // node.
      default:
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        r = BehaveResult.Failure;
        break;
    }
    // The id and parameters are restored after every case, including the failing default.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return r;
  }
  
  
  /// <summary>
  /// Resets one node by id: when a matching reset forward is set it is called in place of the agent
  /// and the method returns right after clearing activeID. Otherwise, including for ids not listed,
  /// control falls through to the agent's Reset and all three active fields are cleared.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 20:
        // Each case calls the reset forward for its id and returns; a null forward breaks out to
        // the agent fallback below.
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      case 19:
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        break;
      case 22:
        if (ARFWait != null)
        {
          ARFWait(sender);
          activeID = -1;
          return;
        }
        break;
      case 8:
        if (ARFEnableBreath != null)
        {
          ARFEnableBreath(sender);
          activeID = -1;
          return;
        }
        break;
      case 23:
        if (ARFWalkRandomDir != null)
        {
          ARFWalkRandomDir(sender);
          activeID = -1;
          return;
        }
        break;
      case 11:
        if (ARFFlyRandomDir != null)
        {
          ARFFlyRandomDir(sender);
          activeID = -1;
          return;
        }
        break;
      case 21:
        if (ARFStopFlying != null)
        {
          ARFStopFlying(sender);
          activeID = -1;
          return;
        }
        break;
      case 12:
        if (ARFFlyRandomDirHorisontal != null)
        {
          ARFFlyRandomDirHorisontal(sender);
          activeID = -1;
          return;
        }
        break;
      case 10:
        if (ARFFly != null)
        {
          ARFFly(sender);
          activeID = -1;
          return;
        }
        break;
      case 13:
        if (ARFJump != null)
        {
          ARFJump(sender);
          activeID = -1;
          return;
        }
        break;
      case 25:
        if (DRFDuration != null)
        {
          DRFDuration(sender);
          activeID = -1;
          return;
        }
        break;
      case 27:
        if (DRFIfGrounded != null)
        {
          DRFIfGrounded(sender);
          activeID = -1;
          return;
        }
        break;
      case 29:
        if (DRFIfRandom != null)
        {
          DRFIfRandom(sender);
          activeID = -1;
          return;
        }
        break;
      case 28:
        if (DRFIfNotFlying != null)
        {
          DRFIfNotFlying(sender);
          activeID = -1;
          return;
        }
        break;
      case 26:
        if (DRFIfFlying != null)
        {
          DRFIfFlying(sender);
          activeID = -1;
          return;
        }
        break;
    }
    // Fallback for ids without a reset forward: the agent's Reset is called with the sender.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }
  
  
  /// <summary>
  /// Installs or replaces the init forward for an id and returns true; an id not listed changes
  /// nothing and returns false. Passing null empties the slot, which makes TickAgent skip the init
  /// step for that id.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 20:
        AIFStop = init;
        break;
      case 19:
        AIFStartAnimation = init;
        break;
      case 22:
        AIFWait = init;
        break;
      case 8:
        AIFEnableBreath = init;
        break;
      case 23:
        AIFWalkRandomDir = init;
        break;
      case 11:
        AIFFlyRandomDir = init;
        break;
      case 21:
        AIFStopFlying = init;
        break;
      case 12:
        AIFFlyRandomDirHorisontal = init;
        break;
      case 10:
        AIFFly = init;
        break;
      case 13:
        AIFJump = init;
        break;
      case 25:
        DIFDuration = init;
        break;
      case 27:
        DIFIfGrounded = init;
        break;
      case 29:
        DIFIfRandom = init;
        break;
      case 28:
        DIFIfNotFlying = init;
        break;
      case 26:
        DIFIfFlying = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same id mapping as SetInitForward, for tick forwards; a null tick forward makes TickAgent call
  /// the agent's Tick instead.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 20:
        ATFStop = tick;
        break;
      case 19:
        ATFStartAnimation = tick;
        break;
      case 22:
        ATFWait = tick;
        break;
      case 8:
        ATFEnableBreath = tick;
        break;
      case 23:
        ATFWalkRandomDir = tick;
        break;
      case 11:
        ATFFlyRandomDir = tick;
        break;
      case 21:
        ATFStopFlying = tick;
        break;
      case 12:
        ATFFlyRandomDirHorisontal = tick;
        break;
      case 10:
        ATFFly = tick;
        break;
      case 13:
        ATFJump = tick;
        break;
      case 25:
        DTFDuration = tick;
        break;
      case 27:
        DTFIfGrounded = tick;
        break;
      case 29:
        DTFIfRandom = tick;
        break;
      case 28:
        DTFIfNotFlying = tick;
        break;
      case 26:
        DTFIfFlying = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same id mapping, for reset forwards; a null reset forward makes ResetAgent call the agent's
  /// Reset instead.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 20:
        ARFStop = reset;
        break;
      case 19:
        ARFStartAnimation = reset;
        break;
      case 22:
        ARFWait = reset;
        break;
      case 8:
        ARFEnableBreath = reset;
        break;
      case 23:
        ARFWalkRandomDir = reset;
        break;
      case 11:
        ARFFlyRandomDir = reset;
        break;
      case 21:
        ARFStopFlying = reset;
        break;
      case 12:
        ARFFlyRandomDirHorisontal = reset;
        break;
      case 10:
        ARFFly = reset;
        break;
      case 13:
        ARFJump = reset;
        break;
      case 25:
        DRFDuration = reset;
        break;
      case 27:
        DRFIfGrounded = reset;
        break;
      case 29:
        DRFIfRandom = reset;
        break;
      case 28:
        DRFIfNotFlying = reset;
        break;
      case 26:
        DRFIfFlying = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  
  /// <summary>
  /// Pairs each of the fifteen ids with a name string and passes both, with the target, to the
  /// three-argument overload; a null target changes nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      ReflectForwards(target, 20, "StopAction");
      ReflectForwards(target, 19, "StartAnimationAction");
      ReflectForwards(target, 22, "WaitAction");
      ReflectForwards(target, 8, "EnableBreathAction");
      ReflectForwards(target, 23, "WalkRandomDirAction");
      ReflectForwards(target, 11, "FlyRandomDirAction");
      ReflectForwards(target, 21, "StopFlyingAction");
      ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
      ReflectForwards(target, 10, "FlyAction");
      ReflectForwards(target, 13, "JumpAction");
      ReflectForwards(target, 25, "DurationDecorator");
      ReflectForwards(target, 27, "IfGroundedDecorator");
      ReflectForwards(target, 29, "IfRandomDecorator");
      ReflectForwards(target, 28, "IfNotFlyingDecorator");
      ReflectForwards(target, 26, "IfFlyingDecorator");
    }
  }
  
  /// <summary>
  /// Passes all 45 forward fields by reference, together with target, to Resources.ClearDelegate,
  /// so that helper can rewrite each slot in place.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWait, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWait, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWait, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFEnableBreath, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFEnableBreath, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFEnableBreath, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFFly, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFFly, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFFly, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref AIFJump, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref ATFJump, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref ARFJump, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfNotFlying, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfNotFlying, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfNotFlying, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DIFIfFlying, target);
    Behave.Runtime.Resources.ClearDelegate<TickForward>(ref DTFIfFlying, target);
    Behave.Runtime.Resources.ClearDelegate<ResetForward>(ref DRFIfFlying, target);
  }


  /// <summary>
  /// idx0 is the position in the top-level sequence, 0 to 2, and it persists between frames so a
  /// running child is resumed on the next Tick.
  /// </summary>
  private int idx0 = 0;

  /// <summary>
  /// Each rstN flag marks that node N has been ticked since its last reset; ResetN returns at once
  /// while its flag is false, so resets never reach nodes that were not started.
  /// </summary>
  private bool rst0 = false;

  /// <summary>
  /// Top-level sequence over components 1, 3 and 5, running one child per call. If Tick1 succeeds,
  /// idx0 becomes 1 and Running is returned; Tick3 runs on the next frame; when Tick5 succeeds,
  /// idx0 reaches 3, the sequence resets itself and reports Success. Any Failure resets every child
  /// and fails the sequence.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult res = BehaveResult.Success;
    switch (idx0)
    {
      case 0:
        res = Tick1(sender);
        break;
      case 1:
        res = Tick3(sender);
        break;
      case 2:
        res = Tick5(sender);
        break;
      // An index past the last child is treated as a finished sequence.
      default:
        Reset0(sender);
        return BehaveResult.Success;
    }
    switch (res)
    {
      case BehaveResult.Success:
        ++idx0;
        if (idx0 >= 3)
        {
          Reset0(sender);
          return BehaveResult.Success;
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset0(sender);
        return BehaveResult.Failure;
    }
    // A Running child leaves idx0 unchanged, so the same child is ticked again next frame.
    return BehaveResult.Running;
  }

  /// <summary>
  /// Returns idx0 to the first child and resets all three children; each child's own rst flag stops
  /// the reset of children that never ran.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset3(sender);
    Reset5(sender);
    rst0 = false;
  }

  private bool rst1 = false;

  /// <summary>
  /// Guard node: decorator 28 is ticked through the sender and its result picks the path. Success
  /// ticks subtree ref2 through Tick2 and passes a finished result up after resetting; Failure
  /// resets and returns Success, so the parent moves past this step instead of failing. Any other
  /// result still ticks the child but keeps this node Running, resetting the child if it finished.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult dr = sender.TickAgent(28, init1, sender, string.Empty, 0.0f);
    // Recorded after the call, so the sender reports decorator 28 as the most recent node.
    sender.LastTickedDecorator = 28;
    switch (dr)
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
        }
        init1 = false;
        return BehaveResult.Running;
      // A failed guard counts as success for the parent, so the top-level sequence continues with
      // its next step.
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Success;
    }
    // Reached when the decorator result is neither Success nor Failure: the child still runs, but
    // its finish only resets the child and never ends this node.
    switch (Tick2(sender))
    {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset2(sender);
        break;
    }
    // init1 becomes false so later ticks of decorator 28 skip its init forward until Reset1 sets
    // it back to true.
    init1 = false;
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets decorator 28 through the sender, then the child subtree.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!rst1) return;
    init1 = true;
    sender.ResetAgent(28, sender, string.Empty, 0.0f);
    Reset2(sender);
    rst1 = false;
  }

  private bool rst2 = false;

  /// <summary>
  /// Ticks subtree ref2 with the agent and data taken from the sender rather than from this tree's
  /// own fields. A finished subtree is reset at once so it starts fresh next time; Running is
  /// passed up unchanged.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult r = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (r)
    {
      case BehaveResult.Success:
        Reset2(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset2(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets ref2 only if it was ticked since the last reset.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!rst2) return;
    ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst2 = false;
  }

  private bool rst3 = false;

  /// <summary>
  /// Same guard pattern as Tick1, using decorator 26 and subtree ref4 through Tick4.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult dr = sender.TickAgent(26, init3, sender, string.Empty, 0.0f);
    sender.LastTickedDecorator = 26;
    switch (dr)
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
        }
        init3 = false;
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset3(sender);
        return BehaveResult.Success;
    }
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

  private void Reset3(Tree sender)
  {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent(26, sender, string.Empty, 0.0f);
    Reset4(sender);
    rst3 = false;
  }

  private bool rst4 = false;

  /// <summary>
  /// Same as Tick2, for subtree ref4.
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult r = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (r)
    {
      case BehaveResult.Success:
        Reset4(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset4(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset4(Tree sender)
  {
    if (!rst4) return;
    ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst4 = false;
  }

  private bool rst5 = false;

  /// <summary>
  /// Same guard pattern using decorator 29 and the inner sequence in Tick6; the float parameter 0.2
  /// is passed here and again in Reset5, so the tick and the reset of this decorator receive the
  /// same value.
  /// </summary>
  private BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult dr = sender.TickAgent(29, init5, sender, string.Empty, 0.2f);
    sender.LastTickedDecorator = 29;
    switch (dr)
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
        }
        init5 = false;
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset5(sender);
        return BehaveResult.Success;
    }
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

  private void Reset5(Tree sender)
  {
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent(29, sender, string.Empty, 0.2f);
    Reset6(sender);
    rst5 = false;
  }

  /// <summary>
  /// idx6 is the position in the inner sequence, 0 or 1, kept between frames like idx0.
  /// </summary>
  private int idx6 = 0;

  private bool rst6 = false;

  /// <summary>
  /// Inner sequence of action 13 then action 10. Unlike Tick0, a child's success moves on within
  /// the same call by recursing. Example: Tick7 succeeds, idx6 becomes 1, Tick6 calls itself and
  /// runs Tick8; if Tick8 also succeeds, idx6 reaches 2, the sequence resets and returns Success,
  /// all in one frame. A Failure from either child resets and fails the sequence.
  /// </summary>
  private BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult res = BehaveResult.Success;
    switch (idx6)
    {
      case 0:
        res = Tick7(sender);
        break;
      case 1:
        res = Tick8(sender);
        break;
      default:
        Reset6(sender);
        return BehaveResult.Success;
    }
    switch (res)
    {
      case BehaveResult.Success:
        ++idx6;
        if (idx6 >= 2)
        {
          Reset6(sender);
          return BehaveResult.Success;
        }
        // The recursion ticks the next child in this same call; it ends because idx6 only grows
        // until the check above returns.
        switch (idx6 - 1)
        {
          case 0:
            return Tick6(sender);
          case 1:
            return Tick6(sender);
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset6(sender);
        return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset6(Tree sender)
  {
    if (!rst6) return;
    idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    rst6 = false;
  }

  private bool rst7 = false;

  /// <summary>
  /// Leaf for action 13. init7 stays false while the action reports Running, so later ticks call
  /// TickAgent with init false; once the action finishes, Reset7 sets it back to true and resets
  /// the action through the sender.
  /// </summary>
  private BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult tr = sender.TickAgent(13, init7, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 13;
    init7 = tr != BehaveResult.Running;
    if (tr == BehaveResult.Success)
    {
      Reset7(sender);
      return BehaveResult.Success;
    }
    else
    if (tr == BehaveResult.Failure)
    {
      Reset7(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 13 through the sender's ResetAgent, only if it ran since the last reset.
  /// </summary>
  private void Reset7(Tree sender)
  {
    if (!rst7) return;
    init7 = true;
    sender.ResetAgent(13, sender, string.Empty, 0.0f);
    rst7 = false;
  }

  private bool rst8 = false;

  /// <summary>
  /// Leaf for action 10, handled the same way as Tick7.
  /// </summary>
  private BehaveResult Tick8(Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    BehaveResult tr = sender.TickAgent(10, init8, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 10;
    init8 = tr != BehaveResult.Running;
    if (tr == BehaveResult.Success)
    {
      Reset8(sender);
      return BehaveResult.Success;
    }
    else
    if (tr == BehaveResult.Failure)
    {
      Reset8(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 10 through the sender, guarded by rst8 like Reset7.
  /// </summary>
  private void Reset8(Tree sender)
  {
    if (!rst8) return;
    init8 = true;
    sender.ResetAgent(10, sender, string.Empty, 0.0f);
    rst8 = false;
  }
}
