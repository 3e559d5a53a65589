/*
 * Runs a fixed sequence of seven actions for the "FLYING/Death" tree: Stop, StopFlying, DieEffect,
 * NotifyDeath, AdjustExperience, Wait with a float parameter of 1, then Destroy. Tick wraps one
 * pass in Tick0, which picks the current step by idx0 and calls a TickN helper; each helper asks
 * the sender tree to run its action through TickAgent. TickAgent uses delegates registered per
 * action id through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and falls
 * back to the active agent when none is set. Reset and the ResetN helpers undo only steps that
 * were ticked, and a reset asked for during a tick waits until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryByrdsT0 : Tree
{
  private float activeFloatParameter;

  private IAgent activeAgent;

  private object activeData;

  private Tree activeReferenceTree;

  private float lastTickTime;

  /// <summary>
  /// Index of the node being ticked, as set by SetActiveComponent: 0 is the sequence and 1 to 7 are
  /// its steps; -1 before any tick.
  /// </summary>
  private int activeComponent = -1;

  /// <summary>
  /// Action id currently being dispatched by TickAgent or ResetAgent, -1 otherwise.
  /// </summary>
  private int activeID = -1;

  private string activeStringParameter = string.Empty;

  private BLBehaviourLibraryByrds.ContextType activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;

  private BLBehaviourLibraryByrds.ActionType lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;

  private BLBehaviourLibraryByrds.DecoratorType lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;

  /// <summary>
  /// Id of the last action or decorator recorded through LastTickedAction or LastTickedDecorator.
  /// The two ranges do not overlap, so BLBehaviourLibraryByrds.IsAction and IsDecorator can tell
  /// which kind it is.
  /// </summary>
  private int lastTicked;

  private bool tickActive;

  /// <summary>
  /// Set when Reset is called while Tick is running; Tick then performs the reset once its pass is
  /// over.
  /// </summary>
  private bool resetRequest;

  /// <summary>
  /// Init flag of the action call in progress, exposed through TickInit.
  /// </summary>
  private bool init;

  /// <summary>
  /// These start true so that the first tick of each step passes init to TickAgent, which then runs
  /// that step's init forward.
  /// </summary>
  private bool init1 = true;

  private bool init2 = true;

  private bool init3 = true;

  private bool init4 = true;

  private bool init5 = true;

  private bool init6 = true;

  private bool init7 = true;

  /// <summary>
  /// For each action, the AIF field is the init forward, ATF the tick forward and ARF the reset
  /// forward. A null field makes TickAgent or ResetAgent fall back to the agent.
  /// </summary>
  private TickForward AIFStop;

  private TickForward ATFStop;

  private ResetForward ARFStop;

  private TickForward AIFStopFlying;

  private TickForward ATFStopFlying;

  private ResetForward ARFStopFlying;

  private TickForward AIFDieEffect;

  private TickForward ATFDieEffect;

  private ResetForward ARFDieEffect;

  private TickForward AIFNotifyDeath;

  private TickForward ATFNotifyDeath;

  private ResetForward ARFNotifyDeath;

  private TickForward AIFAdjustExperience;

  private TickForward ATFAdjustExperience;

  private ResetForward ARFAdjustExperience;

  private TickForward AIFWait;

  private TickForward ATFWait;

  private ResetForward ARFWait;

  private TickForward AIFDestroy;

  private TickForward ATFDestroy;

  private ResetForward ARFDestroy;

  /// <summary>
  /// Position in the seven-step sequence, 0 to 6; it is kept between ticks while a step is running.
  /// </summary>
  private int idx0;

  /// <summary>
  /// Each rst flag is set when its node is ticked and cleared by its reset, so a reset only reaches
  /// nodes that ran since the previous reset.
  /// </summary>
  private bool rst0;

  private bool rst1;

  private bool rst2;

  private bool rst3;

  private bool rst4;

  private bool rst5;

  private bool rst6;

  private bool rst7;

  /// <summary>
  /// Core.Init runs before Init(agent). When reflectAgent is true, the agent itself is then handed
  /// to ReflectForwards as the target for the seven action names.
  /// </summary>
  internal BTBehaviourLibraryByrdsT0(IAgent agent, bool reflectAgent)
  {
    Core.Init();
    Init(agent);
    if (reflectAgent)
    {
      ReflectForwards(agent);
    }
  }

  internal BTBehaviourLibraryByrdsT0(IAgent agent)
    : this(agent, true)
  { }

  /// <summary>
  /// Runs only Core.Init: no agent is set up and no forwards are bound until a caller does so.
  /// </summary>
  internal BTBehaviourLibraryByrdsT0()
  {
    Core.Init();
  }

  public override Type LibraryActions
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
      activeContext = (BLBehaviourLibraryByrds.ContextType)value;
    }
  }

  public override float Frequency
  {
    get
    {
      return 3f;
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
    // Setting also copies the id into lastTicked, so LastTicked follows whichever of action or
    // decorator was set most recently.
    set
    {
      lastTickedAction = (BLBehaviourLibraryByrds.ActionType)value;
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
      lastTickedDecorator = (BLBehaviourLibraryByrds.DecoratorType)value;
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
      return "FLYING/Death";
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
      return 71;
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
    {}
  }

  /// <summary>
  /// Nothing in this class sets activeReferenceTree to a tree, so it stays null here.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    activeReferenceTree = null;
  }

  /// <summary>
  /// Agent, data and time are exposed only while Tick0 runs and are cleared afterwards. tickActive
  /// makes Reset defer instead of running partway through the pass.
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
    // A reset requested during this pass is applied here, after tickActive is false, so it runs
    // instead of being deferred again.
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }

  /// <summary>
  /// During a tick this only records the request. Otherwise it rewinds the sequence through Reset0
  /// with agent and data exposed for that call, then sets the last ticked action, decorator and
  /// context back to Unknown.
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
    lastTickedAction = BLBehaviourLibraryByrds.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryByrds.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryByrds.ContextType.Unknown;
  }

  /// <summary>
  /// Dispatches an action id to its forwards. With init true, a set init forward runs first:
  /// Failure ends the call with Failure, and any other result goes on to the tick forward, or to
  /// sender.ActiveAgent.Tick when no tick forward is set. ActiveID and the parameter properties
  /// show the id, string and float only during the call.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    // Only the seven ids used by this tree are handled; for example 4, EvadeTarget, is logged as
    // an error and returns Failure.
    switch (id)
    {
      case 9:
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFStop != null)
        {
          result = ATFStop(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 10:
        if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFStopFlying != null)
        {
          result = ATFStopFlying(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 3:
        if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFDieEffect != null)
        {
          result = ATFDieEffect(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 7:
        if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFNotifyDeath != null)
        {
          result = ATFNotifyDeath(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 1:
        if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFAdjustExperience != null)
        {
          result = ATFAdjustExperience(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 11:
        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFWait != null)
        {
          result = ATFWait(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 2:
        if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
        {
          result = BehaveResult.Failure;
        }
        else if (ATFDestroy != null)
        {
          result = ATFDestroy(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
    }
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return result;
  }

  /// <summary>
  /// A set reset forward is called in place of the agent's own Reset, and the method then returns
  /// early. Ids with no forward, including ids this tree does not use, fall through to
  /// sender.ActiveAgent.Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 9:
        if (ARFStop != null)
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        break;
      case 10:
        if (ARFStopFlying != null)
        {
          ARFStopFlying(sender);
          activeID = -1;
          return;
        }
        break;
      case 3:
        if (ARFDieEffect != null)
        {
          ARFDieEffect(sender);
          activeID = -1;
          return;
        }
        break;
      case 7:
        if (ARFNotifyDeath != null)
        {
          ARFNotifyDeath(sender);
          activeID = -1;
          return;
        }
        break;
      case 1:
        if (ARFAdjustExperience != null)
        {
          ARFAdjustExperience(sender);
          activeID = -1;
          return;
        }
        break;
      case 11:
        if (ARFWait != null)
        {
          ARFWait(sender);
          activeID = -1;
          return;
        }
        break;
      case 2:
        if (ARFDestroy != null)
        {
          ARFDestroy(sender);
          activeID = -1;
          return;
        }
        break;
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Stores the delegate for one of the seven used action ids and returns true. Any other id, such
  /// as 5 for Fly, stores nothing and returns false. Passing null removes the forward, which
  /// restores the agent fallback.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 9:
        AIFStop = init;
        break;
      case 10:
        AIFStopFlying = init;
        break;
      case 3:
        AIFDieEffect = init;
        break;
      case 7:
        AIFNotifyDeath = init;
        break;
      case 1:
        AIFAdjustExperience = init;
        break;
      case 11:
        AIFWait = init;
        break;
      case 2:
        AIFDestroy = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same id rules as SetInitForward; a stored delegate replaces the sender.ActiveAgent.Tick
  /// fallback in TickAgent.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 9:
        ATFStop = tick;
        break;
      case 10:
        ATFStopFlying = tick;
        break;
      case 3:
        ATFDieEffect = tick;
        break;
      case 7:
        ATFNotifyDeath = tick;
        break;
      case 1:
        ATFAdjustExperience = tick;
        break;
      case 11:
        ATFWait = tick;
        break;
      case 2:
        ATFDestroy = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same id rules; a stored delegate is called by ResetAgent instead of the agent's Reset.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 9:
        ARFStop = reset;
        break;
      case 10:
        ARFStopFlying = reset;
        break;
      case 3:
        ARFDieEffect = reset;
        break;
      case 7:
        ARFNotifyDeath = reset;
        break;
      case 1:
        ARFAdjustExperience = reset;
        break;
      case 11:
        ARFWait = reset;
        break;
      case 2:
        ARFDestroy = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// A null target is ignored. Otherwise each used action id is handed to the base overload with
  /// the action name followed by "Action", e.g. 9 with "StopAction".
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
    {
      return;
    }
    ReflectForwards(target, 9, "StopAction");
    ReflectForwards(target, 10, "StopFlyingAction");
    ReflectForwards(target, 3, "DieEffectAction");
    ReflectForwards(target, 7, "NotifyDeathAction");
    ReflectForwards(target, 1, "AdjustExperienceAction");
    ReflectForwards(target, 11, "WaitAction");
    ReflectForwards(target, 2, "DestroyAction");
  }

  /// <summary>
  /// Hands all 21 delegate fields by reference to Resources.ClearDelegate together with target, so
  /// each field can be changed in place.
  /// </summary>
  public override void ResetForwards(object target)
  {
    Resources.ClearDelegate(ref AIFStop, target);
    Resources.ClearDelegate(ref ATFStop, target);
    Resources.ClearDelegate(ref ARFStop, target);
    Resources.ClearDelegate(ref AIFStopFlying, target);
    Resources.ClearDelegate(ref ATFStopFlying, target);
    Resources.ClearDelegate(ref ARFStopFlying, target);
    Resources.ClearDelegate(ref AIFDieEffect, target);
    Resources.ClearDelegate(ref ATFDieEffect, target);
    Resources.ClearDelegate(ref ARFDieEffect, target);
    Resources.ClearDelegate(ref AIFNotifyDeath, target);
    Resources.ClearDelegate(ref ATFNotifyDeath, target);
    Resources.ClearDelegate(ref ARFNotifyDeath, target);
    Resources.ClearDelegate(ref AIFAdjustExperience, target);
    Resources.ClearDelegate(ref ATFAdjustExperience, target);
    Resources.ClearDelegate(ref ARFAdjustExperience, target);
    Resources.ClearDelegate(ref AIFWait, target);
    Resources.ClearDelegate(ref ATFWait, target);
    Resources.ClearDelegate(ref ARFWait, target);
    Resources.ClearDelegate(ref AIFDestroy, target);
    Resources.ClearDelegate(ref ATFDestroy, target);
    Resources.ClearDelegate(ref ARFDestroy, target);
  }

  /// <summary>
  /// Sequence node: ticks only the current step and advances idx0 on Success. A Failure resets the
  /// whole sequence and fails, while Running keeps idx0 for the next tick. After the last step
  /// succeeds, idx0 reaches 7 and the sequence resets and succeeds.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult result;
    switch (idx0)
    {
      case 0:
        result = Tick1(sender);
        break;
      case 1:
        result = Tick2(sender);
        break;
      case 2:
        result = Tick3(sender);
        break;
      case 3:
        result = Tick4(sender);
        break;
      case 4:
        result = Tick5(sender);
        break;
      case 5:
        result = Tick6(sender);
        break;
      case 6:
        result = Tick7(sender);
        break;
      // An idx0 outside 0 to 6 is treated as a finished sequence: it resets and returns Success.
      default:
        Reset0(sender);
        return BehaveResult.Success;
    }
    BehaveResult result2 = result;
    switch (result2)
    {
      case BehaveResult.Success:
        idx0++;
        if (idx0 >= 7)
        {
          Reset0(sender);
          return BehaveResult.Success;
        }
        // Only the first two successes chain on within the same tick. Trace: Stop succeeds, idx0
        // becomes 1 and StopFlying runs at once; it succeeds, idx0 becomes 2 and DieEffect runs at
        // once. DieEffect's success sets idx0 to 3 and returns Running, so NotifyDeath and each
        // later step start on a later tick.
        if (idx0 == 1)
        {
          return Tick0(sender);
        }
        if (idx0 == 2)
        {
          return Tick0(sender);
        }
        return BehaveResult.Running;
      case BehaveResult.Failure:
        Reset0(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Does nothing unless the sequence was ticked since the last reset. Then it rewinds idx0 and
  /// resets all seven steps, each of which skips itself if it was not ticked.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!rst0)
    {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    Reset3(sender);
    Reset4(sender);
    Reset5(sender);
    Reset6(sender);
    Reset7(sender);
    rst0 = false;
  }

  /// <summary>
  /// Ticks the Stop action (id 9) on the sender tree and records it as the last ticked action.
  /// init1 becomes false while the action is Running, so the init forward runs only on the first
  /// tick of each run. A finished action is reset at once, which sets init1 back to true.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult behaveResult = sender.TickAgent(9, init1, sender, string.Empty, 0f);
    sender.LastTickedAction = 9;
    init1 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      Reset1(sender);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      Reset1(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Restores the init flag and lets the sender reset action 9; skipped if this step was not ticked
  /// since its last reset.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!rst1)
    {
      return;
    }
    init1 = true;
    sender.ResetAgent(9, sender, string.Empty, 0f);
    rst1 = false;
  }

  /// <summary>
  /// Same pattern as Tick1, for StopFlying (id 10).
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult behaveResult = sender.TickAgent(10, init2, sender, string.Empty, 0f);
    sender.LastTickedAction = 10;
    init2 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      Reset2(sender);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      Reset2(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset2(Tree sender)
  {
    if (!rst2)
    {
      return;
    }
    init2 = true;
    sender.ResetAgent(10, sender, string.Empty, 0f);
    rst2 = false;
  }

  /// <summary>
  /// Same pattern as Tick1, for DieEffect (id 3).
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    BehaveResult behaveResult = sender.TickAgent(3, init3, sender, string.Empty, 0f);
    sender.LastTickedAction = 3;
    init3 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      Reset3(sender);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset3(Tree sender)
  {
    if (!rst3)
    {
      return;
    }
    init3 = true;
    sender.ResetAgent(3, sender, string.Empty, 0f);
    rst3 = false;
  }

  /// <summary>
  /// Same pattern as Tick1, for NotifyDeath (id 7).
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult behaveResult = sender.TickAgent(7, init4, sender, string.Empty, 0f);
    sender.LastTickedAction = 7;
    init4 = behaveResult != BehaveResult.Running;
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

  private void Reset4(Tree sender)
  {
    if (!rst4)
    {
      return;
    }
    init4 = true;
    sender.ResetAgent(7, sender, string.Empty, 0f);
    rst4 = false;
  }

  /// <summary>
  /// Same pattern as Tick1, for AdjustExperience (id 1).
  /// </summary>
  private BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult behaveResult = sender.TickAgent(1, init5, sender, string.Empty, 0f);
    sender.LastTickedAction = 1;
    init5 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      Reset5(sender);
      return BehaveResult.Success;
    }
    if (behaveResult == BehaveResult.Failure)
    {
      Reset5(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  private void Reset5(Tree sender)
  {
    if (!rst5)
    {
      return;
    }
    init5 = true;
    sender.ResetAgent(1, sender, string.Empty, 0f);
    rst5 = false;
  }

  /// <summary>
  /// Same pattern for Wait (id 11). This is the only step that passes a float parameter, 1, which
  /// TickAgent exposes through ActiveFloatParameter; Reset6 passes the same value.
  /// </summary>
  private BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult behaveResult = sender.TickAgent(11, init6, sender, string.Empty, 1f);
    sender.LastTickedAction = 11;
    init6 = behaveResult != BehaveResult.Running;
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

  private void Reset6(Tree sender)
  {
    if (!rst6)
    {
      return;
    }
    init6 = true;
    sender.ResetAgent(11, sender, string.Empty, 1f);
    rst6 = false;
  }

  /// <summary>
  /// Last step: Destroy (id 2). Its Success makes Tick0 raise idx0 to 7, reset the sequence and
  /// report Success for the tree.
  /// </summary>
  private BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    BehaveResult behaveResult = sender.TickAgent(2, init7, sender, string.Empty, 0f);
    sender.LastTickedAction = 2;
    init7 = behaveResult != BehaveResult.Running;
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

  private void Reset7(Tree sender)
  {
    if (!rst7)
    {
      return;
    }
    init7 = true;
    sender.ResetAgent(2, sender, string.Empty, 0f);
    rst7 = false;
  }
}
