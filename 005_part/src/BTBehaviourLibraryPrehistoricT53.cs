/*
 * Runs a behaviour tree in which an agent picks, by priority, one of three fixed sequences of
 * library actions and advances it one step per tick. The public Tick and Reset entry points set up
 * per-call agent and data state, then recurse through private TickN/ResetN pairs, one pair per
 * tree node. Leaf nodes send their work through TickAgent and ResetAgent on the sender tree, which
 * call the delegates registered for each action or decorator id and otherwise fall back to the
 * agent's own Tick or Reset. Reset is deferred while a tick is in progress and runs as soon as
 * that tick returns.
 */
using Behave.Runtime;
using System;

/// <summary>
/// The per-node fields below keep the tree resumable across ticks, so a Running node picks up where
/// it left off rather than starting over.
/// </summary>
public class BTBehaviourLibraryPrehistoricT53 : Behave.Runtime.Tree {

  /// <summary>
  /// The active* values are set only for the span of a Tick, Reset, TickAgent or ResetAgent call
  /// and are cleared afterwards, so a handler can read them only while it is being called.
  /// </summary>
  private float activeFloatParameter;
  private Behave.Runtime.IAgent activeAgent;
  private object activeData;
  private Behave.Runtime.Tree activeReferenceTree;
  /// <summary>
  /// Taken from Resources.Time at the start of every Tick and exposed through LastTickTime.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
  /// two was written most recently, as an int.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// True only while Tick0 runs inside Tick. Reset reads it to decide whether it must defer.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set by a Reset call that arrives during a tick. Tick checks it after Tick0 returns and then
  /// runs the deferred Reset.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Copy of the init argument of the current TickAgent call, exposed as TickInit so a handler can
  /// tell a first tick from a continuing one.
  /// </summary>
  private bool init;
  /// <summary>
  /// Each action id, and the Duration decorator, has three delegates. The first is tried only on an
  /// init tick, the second on every tick, and the third on reset. They are set through
  /// SetInitForward, SetTickForward and SetResetForward, by name through ReflectForwards, and
  /// removed by ResetForwards.
  /// </summary>
  private Behave.Runtime.TickForward AIFStop;
  private Behave.Runtime.TickForward ATFStop;
  private Behave.Runtime.ResetForward ARFStop;
  private Behave.Runtime.TickForward AIFStartAnimation;
  private Behave.Runtime.TickForward ATFStartAnimation;
  private Behave.Runtime.ResetForward ARFStartAnimation;
  private Behave.Runtime.TickForward AIFWait;
  private Behave.Runtime.TickForward ATFWait;
  private Behave.Runtime.ResetForward ARFWait;
  private Behave.Runtime.TickForward AIFWalkRandomDir;
  private Behave.Runtime.TickForward ATFWalkRandomDir;
  private Behave.Runtime.ResetForward ARFWalkRandomDir;
  private Behave.Runtime.TickForward AIFRandomRotate;
  private Behave.Runtime.TickForward ATFRandomRotate;
  private Behave.Runtime.ResetForward ARFRandomRotate;
  private Behave.Runtime.TickForward DIFDuration;
  private Behave.Runtime.TickForward DTFDuration;
  private Behave.Runtime.ResetForward DRFDuration;

  /// <summary>
  /// -1 until the first tick. SetActiveComponent then stores the id (0 to 16) of the node currently
  /// being ticked.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
  /// <summary>
  /// Naming scheme for node N: idxN is the composite's current child position or selected branch,
  /// initN is true when the node's next tick is its first since a reset, and rstN is true when the
  /// node has been ticked since its last reset. ResetN uses rstN so it does nothing for untouched
  /// nodes.
  /// </summary>
  private int idx0;
  private bool init0 = true;
  private bool rst0;
  private int idx1;
  private bool rst1;
  private bool init2 = true;
  private bool rst2;
  private int idx3;
  private bool init3 = true;
  private bool rst3;
  private bool init4 = true;
  private bool rst4;
  private bool init5 = true;
  private bool rst5;
  private bool init6 = true;
  private bool rst6;
  private int idx7;
  private bool rst7;
  private bool init8 = true;
  private bool rst8;
  private bool init9 = true;
  private bool rst9;
  private bool init10 = true;
  private bool rst10;
  private bool init11 = true;
  private bool rst11;
  private int idx12;
  private bool rst12;
  private bool init13 = true;
  private bool rst13;
  private bool init14 = true;
  private bool rst14;
  private bool init15 = true;
  private bool rst15;
  private bool init16 = true;
  private bool rst16;

  /// <summary>
  /// Order matters here. Core.Init comes first, then base.Init binds the agent, and reflectAgent
  /// then binds handler delegates found on the agent by name through ReflectForwards.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT53(Behave.Runtime.IAgent agent, bool reflectAgent) {
    Behave.Runtime.Core.Init();
    if (resetRequest) { return; }
    base.Init(agent);
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Convenience overload that always reflects handler delegates from the agent.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT53(Behave.Runtime.IAgent agent) : this(agent, true) { }

  /// <summary>
  /// Builds the tree without binding an agent or any delegates. Handlers must then be supplied
  /// through the Set*Forward methods or ReflectForwards, or TickAgent falls back to the agent's
  /// Tick.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT53() {
    Behave.Runtime.Core.Init();
  }

  /// <summary>
  /// Reports the enum type whose values are used as action ids in TickAgent and ResetAgent.
  /// </summary>
  public override System.Type LibraryActions{ get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); } }
  public override bool  TickActive { get { return tickActive; } }

  /// <summary>
  /// Stored as the ContextType enum but exchanged as an int. Reset sets it back to Unknown.
  /// </summary>
  public override int ActiveContext {
    get { return (int) activeContext; }
    set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType) value; }
  }

  /// <summary>
  /// Fixed value for this tree, with no setter.
  /// </summary>
  public override float Frequency {
    get { return 3; }
  }

  public override int ActiveID { get { return activeID; } }
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
  public override object ActiveData { get { return activeData; } }
  public override int LastTicked { get { return lastTicked; } }

  /// <summary>
  /// Writing an action id also overwrites lastTicked. For example, after LastTickedAction = Stop,
  /// LastTicked returns (int)Stop until a decorator is written.
  /// </summary>
  public override int LastTickedAction {
    get { return (int) lastTickedAction; }
    set {
      lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value;
      lastTicked = (int) lastTickedAction;
    }
  }

  /// <summary>
  /// Same pattern as LastTickedAction. Writing Duration here makes LastTicked report the decorator
  /// id.
  /// </summary>
  public override int LastTickedDecorator {
    get { return (int) lastTickedDecorator; }
    set {
      lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value;
      lastTicked = (int) lastTickedDecorator;
    }
  }

  public override float LastTickTime { get { return lastTickTime; } }

  public override string Name { get { return "PREHISTORIC/BugWander"; } }

  public override string ToString() {
    return Name;
  }

  public override int ActiveComponent { get { return activeComponent; } }

  public override bool TickInit { get { return init; } }

  public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  /// <summary>
  /// Fixed size reported to the runtime. Nothing else in this class uses it.
  /// </summary>
  public override int DataSize { get { return 100; } }

  public override bool DebugAvailable {
    get { return false; }
  }

  public override byte[] AssetData {
    get { return null; }
  }

  /// <summary>
  /// Always reports true. The setter discards any value it is given.
  /// </summary>
  public override bool Plugged {
    get { return true;  }
    set { }
  }

  /// <summary>
  /// Records which node is executing, for ActiveComponent. Every case 0 to 16 clears
  /// activeReferenceTree because no node in this tree refers to another tree. An id outside 0 to 16
  /// updates activeComponent but leaves activeReferenceTree as it was.
  /// </summary>
  private void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
    case 0:
      activeReferenceTree = null;
      break;
    case 1:
      activeReferenceTree = null;
      break;
    case 2:
      activeReferenceTree = null;
      break;
    case 3:
      activeReferenceTree = null;
      break;
    case 4:
      activeReferenceTree = null;
      break;
    case 5:
      activeReferenceTree = null;
      break;
    case 6:
      activeReferenceTree = null;
      break;
    case 7:
      activeReferenceTree = null;
      break;
    case 8:
      activeReferenceTree = null;
      break;
    case 9:
      activeReferenceTree = null;
      break;
    case 10:
      activeReferenceTree = null;
      break;
    case 11:
      activeReferenceTree = null;
      break;
    case 12:
      activeReferenceTree = null;
      break;
    case 13:
      activeReferenceTree = null;
      break;
    case 14:
      activeReferenceTree = null;
      break;
    case 15:
      activeReferenceTree = null;
      break;
    case 16:
      activeReferenceTree = null;
      break;
    }
  }

  /// <summary>
  /// Entry point for one evaluation. The agent and data are exposed through ActiveAgent and
  /// ActiveData only while Tick0 runs. Node code calls sender.ActiveAgent, so when sender is this
  /// tree the agent passed here is the one those calls reach.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset requested by a handler during Tick0 was only flagged. It runs here after tickActive
    // is cleared, so it cannot tear down nodes that are still on the call stack.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return result;
  }

  /// <summary>
  /// Resets the whole tree to its initial state, with agent and data exposed so that reset handlers
  /// and sender.ActiveAgent.Reset can reach them.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // Called during a tick, this only records the request, and Tick performs the reset once Tick0
    // returns.
    if (tickActive) {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    // Cleared after Reset0 because resetting leaves calls ResetAgent, which runs handlers that may
    // read these values.
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  }

  /// <summary>
  /// Dispatches one action or decorator tick by id and returns the handler's result. The ActionType
  /// and DecoratorType values share this switch, so their int values must all differ. The id, init
  /// flag and parameters are visible through ActiveID, TickInit, ActiveStringParameter and
  /// ActiveFloatParameter while the handler runs.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Stop:
      // The init delegate is tried only on a first tick. If it returns Running, that is the result
      // and the tick delegate is skipped. If it returns Success or Failure, control falls through
      // to the tick delegate or the agent's Tick in the same call. For example, with init true and
      // the init delegate returning Success, the tick delegate's result is returned.
      if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (ATFStop != null) { result = ATFStop(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
      if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Wait:
      if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (ATFWait != null) { result = ATFWait(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
      if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
      if (init && AIFRandomRotate != null && AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (ATFRandomRotate != null) { result = ATFRandomRotate(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    case (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
      if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Running) { result = Behave.Runtime.BehaveResult.Running; }
      else if (DTFDuration != null) { result = DTFDuration(sender); }
      else { result = sender.ActiveAgent.Tick(sender); }
      break;
    // An id with no case here is logged and fails the calling node.
    default:
      Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      result = Behave.Runtime.BehaveResult.Failure;
      break;
    }
    // Reset after every dispatch so values from one action do not leak into the next, or into a
    // query made between ticks.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0;
    return result;
  }

  /// <summary>
  /// Passes a node reset to the reset delegate registered for the id. If none is registered, or the
  /// id is unknown, it falls through to the agent's Reset.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Stop:
      // A registered delegate handles the reset by itself and returns at once, without calling the
      // agent's Reset.
      if (ARFStop != null) {
        ARFStop(sender);
        activeID = -1;
        return;
      }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
      if (ARFStartAnimation != null) {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Wait:
      if (ARFWait != null) {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
      if (ARFWalkRandomDir != null) {
        ARFWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
      if (ARFRandomRotate != null) {
        ARFRandomRotate(sender);
        activeID = -1;
        return;
      }
      break;
    case (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
      if (DRFDuration != null) {
        DRFDuration(sender);
        activeID = -1;
        return;
      }
      break;
    }
    // Reached when no reset delegate exists for the id, including ids that match no case.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0;
  }

  /// <summary>
  /// Registers the delegate that TickAgent calls on an init tick. It returns false, and stores
  /// nothing, for an id this tree does not use.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
    switch (id) {
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Stop:
      AIFStop = init; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
      AIFStartAnimation = init; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Wait:
      AIFWait = init; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
      AIFWalkRandomDir = init; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
      AIFRandomRotate = init; break;
    case (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
      DIFDuration = init; break;
    // Unknown ids are rejected rather than stored.
    default:
      return false;
    }
    return true;
  }

  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
    switch (id) {
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Stop:
      ATFStop = tick; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
      ATFStartAnimation = tick; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Wait:
      ATFWait = tick; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
      ATFWalkRandomDir = tick; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
      ATFRandomRotate = tick; break;
    case (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
      DTFDuration = tick; break;
    default:
      return false;
    }
    return true;
  }

  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
    switch (id) {
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Stop:
      ARFStop = reset; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
      ARFStartAnimation = reset; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.Wait:
      ARFWait = reset; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir:
      ARFWalkRandomDir = reset; break;
    case (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate:
      ARFRandomRotate = reset; break;
    case (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
      DRFDuration = reset; break;
    default:
      return false;
    }
    return true;
  }

  /// <summary>
  /// Binds delegates for each of the six ids by the names given here, through the base class
  /// overload. A null target is ignored.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target != null) {
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Stop, "StopAction");
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, "StartAnimationAction");
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.Wait, "WaitAction");
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, "WalkRandomDirAction");
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, "RandomRotateAction");
      ReflectForwards(target, (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, "DurationDecorator");
    }
  }

  /// <summary>
  /// Passes every one of the eighteen delegate fields by reference to Resources.ClearDelegate
  /// together with the target.
  /// </summary>
  public override void ResetForwards(object target) {
    Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFRandomRotate, target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFRandomRotate, target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFRandomRotate, target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
  }

  /// <summary>
  /// Root priority selector. On its first tick it asks the agent to choose among three sequences
  /// and then keeps ticking the chosen one while it returns Running. idx0 holds the chosen child's
  /// node number (1, 7 or 12), not a position.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    // init0 is false while a branch is running, so the agent is not asked again until the branch
    // finishes and Reset0 sets init0 back to true.
    if (init0) {
      // The agent receives a fixed int array and returns a PriorityType value. PriorityOutput1, 2
      // and 3 select nodes 1, 7 and 12 in that order.
      switch (sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 0, 1, 2})) {
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
        idx0 = 1;
        break;
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
        idx0 = 7;
        break;
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
        idx0 = 12;
        break;
      // With no choice made, the root fails without ticking any child, and idx0 stays as it was.
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
        return Behave.Runtime.BehaveResult.Failure;
      default:
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    // Defaults to Failure, so an idx0 matching no case makes the root fail and reset.
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    switch (idx0) {
    case 1:
      result = Tick1(sender);
      break;
    case 7:
      result = Tick7(sender);
      break;
    case 12:
      result = Tick12(sender);
      break;
    }
    // A completed branch resets the whole root, so the next Tick makes a fresh priority choice.
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      Reset0(sender);
      return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
      Reset0(sender);
      return Behave.Runtime.BehaveResult.Failure;
    case Behave.Runtime.BehaveResult.Running:
      // Locks in the current branch for the following ticks.
      init0 = false;
      return Behave.Runtime.BehaveResult.Running;
    default:
      return Behave.Runtime.BehaveResult.Failure;
    }
  }

  /// <summary>
  /// Resets all three branches and not just the active one. Their own rst guards make the unused
  /// ones no-ops.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender) {
    // Skipped when the root has not been ticked since its last reset, so repeated Reset calls do
    // not reach ResetAgent again.
    if (!rst0) {
      return;
    }
    init0 = true;
    idx0 = 0;
    Reset1(sender);
    Reset7(sender);
    Reset12(sender);
    rst0 = false;
  }
  /// <summary>
  /// Sequence of nodes 2, 3 and 6, ticking one child per call. A child that succeeds advances idx1
  /// and the sequence returns Running, so the next child starts on the next tick. For example, tick
  /// 1: Stop succeeds, idx1 becomes 1, Running. Tick 2: node 3 succeeds, idx1 becomes 2, Running.
  /// Tick 3: Wait succeeds, idx1 becomes 3, then reset and Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    Behave.Runtime.BehaveResult result;
    switch (idx1) {
    case 0:
      result = Tick2(sender);
      break;
    case 1:
      result = Tick3(sender);
      break;
    case 2:
      result = Tick6(sender);
      break;
    // Covers an idx1 left at 3 or more, which counts as a finished sequence.
    default:
      Reset1(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    // Any child Failure ends the sequence at once and rewinds it to its first child.
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      // Reaching 3 means every child has succeeded.
      idx1++;
      if (idx1 >= 3) {
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure:
      Reset1(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets every child so that a half-finished child does not resume when the sequence restarts.
  /// </summary>
  private void Reset1(Behave.Runtime.Tree sender) {
    if (!rst1) {
      return;
    }
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    Reset6(sender);
    rst1 = false;
  }
  /// <summary>
  /// Leaf that runs the Stop action with an empty string and 0 as parameters, through the sender
  /// tree's TickAgent.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, init2, sender, string.Empty, 0);
    // Recorded on the sender after the call, so LastTickedAction names the action whatever result
    // it returned.
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.Stop;
    // While Stop returns Running, later ticks pass init false. Any completed result restores true,
    // as Reset2 does too.
    init2 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset2(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset2(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Lets the Stop handler or the agent clean up, with the same parameters used when ticking.
  /// </summary>
  private void Reset2(Behave.Runtime.Tree sender) {
    if (!rst2) {
      return;
    }
    init2 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
    rst2 = false;
  }
  /// <summary>
  /// Priority selector between node 4 (StartAnimation with "Roar") and node 5 (StartAnimation with
  /// "Stand"). It chooses once per run, through the agent, and keeps the choice while the chosen
  /// child returns Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    if (init3) {
      // PriorityOutput1 selects node 4 and PriorityOutput2 selects node 5. Any other value fails
      // this node, which fails sequence 1 and therefore the root.
      switch (sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1})) {
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
        idx3 = 4;
        break;
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
        idx3 = 5;
        break;
      case (int) BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
        return Behave.Runtime.BehaveResult.Failure;
      default:
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    switch (idx3) {
    case 4:
      result = Tick4(sender);
      break;
    case 5:
      result = Tick5(sender);
      break;
    }
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      Reset3(sender);
      return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure:
      Reset3(sender);
      return Behave.Runtime.BehaveResult.Failure;
    case Behave.Runtime.BehaveResult.Running:
      init3 = false;
      return Behave.Runtime.BehaveResult.Running;
    default:
      return Behave.Runtime.BehaveResult.Failure;
    }
  }

  private void Reset3(Behave.Runtime.Tree sender) {
    if (!rst3) {
      return;
    }
    init3 = true;
    idx3 = 0;
    Reset4(sender);
    Reset5(sender);
    rst3 = false;
  }
  /// <summary>
  /// Leaf that runs StartAnimation with the string parameter "Roar". It follows the same init and
  /// reset pattern as the other leaves.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    // When sender is this tree, the string is exposed through ActiveStringParameter only for the
    // span of the TickAgent call.
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Roar", 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
    init4 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset4(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset4(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset4(Behave.Runtime.Tree sender) {
    if (!rst4) {
      return;
    }
    init4 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Roar", 0);
    rst4 = false;
  }
  /// <summary>
  /// Same StartAnimation leaf as node 4, but with "Stand" as its string parameter.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init5, sender, "Stand", 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
    init5 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset5(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset5(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset5(Behave.Runtime.Tree sender) {
    if (!rst5) {
      return;
    }
    init5 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
    rst5 = false;
  }
  /// <summary>
  /// Leaf that runs Wait with float parameter 0.5, the last step of sequence 1.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    // The same 0.5 is passed again in Reset6, so the reset handler sees the parameters the tick
    // used.
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Wait, init6, sender, string.Empty, 0.5f);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.Wait;
    init6 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset6(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset6(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset6(Behave.Runtime.Tree sender) {
    if (!rst6) {
      return;
    }
    init6 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, string.Empty, 0.5f);
    rst6 = false;
  }
  /// <summary>
  /// Second sequence: Stop (node 8), StartAnimation "Stand" (node 9), then the Duration decorator
  /// wrapping RandomRotate (node 10). It advances one child per tick, as node 1 does.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    Behave.Runtime.BehaveResult result;
    switch (idx7) {
    case 0:
      result = Tick8(sender);
      break;
    case 1:
      result = Tick9(sender);
      break;
    case 2:
      result = Tick10(sender);
      break;
    default:
      Reset7(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      idx7++;
      if (idx7 >= 3) {
        Reset7(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure:
      Reset7(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Rewinds idx7 and resets the three children. Reset10 also resets the decorated child, node 11.
  /// </summary>
  private void Reset7(Behave.Runtime.Tree sender) {
    if (!rst7) {
      return;
    }
    idx7 = 0;
    Reset8(sender);
    Reset9(sender);
    Reset10(sender);
    rst7 = false;
  }
  /// <summary>
  /// Stop leaf with an empty string and 0, the first step of sequence 7.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, init8, sender, string.Empty, 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.Stop;
    init8 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset8(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset8(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset8(Behave.Runtime.Tree sender) {
    if (!rst8) {
      return;
    }
    init8 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
    rst8 = false;
  }
  /// <summary>
  /// StartAnimation leaf with "Stand", the second step of sequence 7.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init9, sender, "Stand", 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
    init9 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset9(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset9(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset9(Behave.Runtime.Tree sender) {
    if (!rst9) {
      return;
    }
    init9 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Stand", 0);
    rst9 = false;
  }
  /// <summary>
  /// Duration decorator with float parameter 1 around the RandomRotate leaf (node 11). The
  /// decorator's own result decides what happens to the child.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init10, sender, string.Empty, 1);
    sender.LastTickedDecorator = (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
    // Success: the child is ticked once and its result is passed up, so a Running child keeps the
    // decorator running with init10 false.
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      switch (Tick11(sender)) {
      case Behave.Runtime.BehaveResult.Success:
        Reset10(sender);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset10(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init10 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    // A decorator Failure resets it together with its child and is reported upward as Success,
    // which lets sequence 7 complete.
    case Behave.Runtime.BehaveResult.Failure:
      Reset10(sender);
      return Behave.Runtime.BehaveResult.Success;
    // While the decorator is Running, the child is ticked. A child that completes is reset so that
    // it starts again with init true on the next tick, and the decorator stays Running. Example:
    // decorator Running and RandomRotate Success gives Running, and RandomRotate restarts next
    // tick. Once the decorator returns Failure, Tick10 returns Success. When Tick11 has already
    // reset itself, the rst11 guard makes the extra Reset11 a no-op.
    default:
      switch (Tick11(sender)) {
      case Behave.Runtime.BehaveResult.Success:
      case Behave.Runtime.BehaveResult.Failure:
        Reset11(sender);
        break;
      }
      init10 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the Duration handler with the float it was ticked with, then the child.
  /// </summary>
  private void Reset10(Behave.Runtime.Tree sender) {
    if (!rst10) {
      return;
    }
    init10 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1);
    Reset11(sender);
    rst10 = false;
  }
  /// <summary>
  /// RandomRotate leaf, ticked only from Tick10 and possibly many times in one decorator run.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
    rst11 = true;
    SetActiveComponent(11);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, init11, sender, string.Empty, 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate;
    init11 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset11(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset11(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset11(Behave.Runtime.Tree sender) {
    if (!rst11) {
      return;
    }
    init11 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.RandomRotate, sender, string.Empty, 0);
    rst11 = false;
  }
  /// <summary>
  /// Third sequence: StartAnimation "Walk" (node 13), Duration 1.5 wrapping WalkRandomDir (node
  /// 14), then Stop (node 16), one child per tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
    rst12 = true;
    SetActiveComponent(12);
    Behave.Runtime.BehaveResult result;
    switch (idx12) {
    case 0:
      result = Tick13(sender);
      break;
    case 1:
      result = Tick14(sender);
      break;
    case 2:
      result = Tick16(sender);
      break;
    default:
      Reset12(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      idx12++;
      if (idx12 >= 3) {
        Reset12(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure:
      Reset12(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Only nodes 13, 14 and 16 are reset directly. Node 15 is reset through Reset14.
  /// </summary>
  private void Reset12(Behave.Runtime.Tree sender) {
    if (!rst12) {
      return;
    }
    idx12 = 0;
    Reset13(sender);
    Reset14(sender);
    Reset16(sender);
    rst12 = false;
  }
  /// <summary>
  /// StartAnimation leaf with "Walk", the first step of sequence 12.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
    rst13 = true;
    SetActiveComponent(13);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init13, sender, "Walk", 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
    init13 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset13(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset13(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset13(Behave.Runtime.Tree sender) {
    if (!rst13) {
      return;
    }
    init13 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Walk", 0);
    rst13 = false;
  }
  /// <summary>
  /// Same decorator logic as node 10, with float parameter 1.5 and WalkRandomDir (node 15) as the
  /// child. While the decorator is Running, a finished walk step restarts on the next tick, and a
  /// decorator Failure is reported as Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
    rst14 = true;
    SetActiveComponent(14);
    // The 1.5 is also passed in Reset14, so tick and reset see the same parameter.
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, init14, sender, string.Empty, 1.5f);
    sender.LastTickedDecorator = (int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration;
    switch (result) {
    case Behave.Runtime.BehaveResult.Success:
      switch (Tick15(sender)) {
      case Behave.Runtime.BehaveResult.Success:
        Reset14(sender);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset14(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init14 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    case Behave.Runtime.BehaveResult.Failure:
      Reset14(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      switch (Tick15(sender)) {
      case Behave.Runtime.BehaveResult.Success:
      case Behave.Runtime.BehaveResult.Failure:
        Reset15(sender);
        break;
      }
      init14 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the decorator handler first and then the walk leaf, and only when node 14 was ticked
  /// since its last reset.
  /// </summary>
  private void Reset14(Behave.Runtime.Tree sender) {
    if (!rst14) {
      return;
    }
    init14 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.DecoratorType.Duration, sender, string.Empty, 1.5f);
    Reset15(sender);
    rst14 = false;
  }
  /// <summary>
  /// WalkRandomDir leaf with an empty string and float parameter 1, restarted whenever it completes
  /// while its decorator is Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
    rst15 = true;
    SetActiveComponent(15);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, init15, sender, string.Empty, 1);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir;
    init15 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset15(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset15(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset15(Behave.Runtime.Tree sender) {
    if (!rst15) {
      return;
    }
    init15 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.WalkRandomDir, sender, string.Empty, 1);
    rst15 = false;
  }
  /// <summary>
  /// Stop leaf that ends sequence 12. Its success is what lets Tick12 reach idx12 == 3 and report
  /// Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
    rst16 = true;
    SetActiveComponent(16);
    Behave.Runtime.BehaveResult result = sender.TickAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, init16, sender, string.Empty, 0);
    sender.LastTickedAction = (int) BLBehaviourLibraryPrehistoric.ActionType.Stop;
    init16 = result != Behave.Runtime.BehaveResult.Running;
    if (result == Behave.Runtime.BehaveResult.Success) {
      Reset16(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure) {
      Reset16(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Last reset in the tree. Like every leaf reset it restores init16 and forwards to ResetAgent
  /// only if the leaf was ticked.
  /// </summary>
  private void Reset16(Behave.Runtime.Tree sender) {
    if (!rst16) {
      return;
    }
    init16 = true;
    sender.ResetAgent((int) BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, string.Empty, 0);
    rst16 = false;
  }
}
