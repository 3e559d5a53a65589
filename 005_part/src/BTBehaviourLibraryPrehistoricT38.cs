/// <summary>
/// Runs a fixed behaviour tree as a sequence of three steps: a two-action sequence (action 19 with
/// "Fly", then action 17 with 12.0), action 21 guarded by decorator 27, and the referenced subtree
/// held in ref6. Tick enters Tick0, which walks numbered TickN/ResetN pairs whose idx and rst
/// fields keep progress between calls, and each leaf reports back through sender.TickAgent or
/// sender.ResetAgent with its id. Those callbacks run the delegates registered per id through the
/// Set*Forward methods or ReflectForwards, and fall back to the sender's active agent when none is
/// set. A Reset that arrives while a tick is running is held until that tick ends.
/// </summary>
public class BTBehaviourLibraryPrehistoricT38 : Behave.Runtime.Tree {
  private float activeFloatParameter;
  private Behave.Runtime.IAgent activeAgent;
  private object activeData;
  private Behave.Runtime.Tree activeReferenceTree;
  /// <summary>
  /// Set from Behave.Runtime.Resources.Time at the start of every public Tick, before any node
  /// runs.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
  /// set most recently, action or decorator.
  /// </summary>
  private int lastTicked;
  private bool tickActive;
  /// <summary>
  /// Set by Reset when it is called during a tick; Tick checks it after Tick0 returns and then runs
  /// the reset it stood for.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Last init flag handed to TickAgent; it is not cleared after dispatch, so TickInit keeps
  /// reporting it until the next call.
  /// </summary>
  private bool init;
  /// <summary>
  /// Each AIF/ATF/ARF triple holds the init, tick and reset delegates for one action id, and each
  /// DIF/DTF/DRF triple does the same for a decorator id; TickAgent and ResetAgent pick them by id,
  /// and a null entry means the agent handles that step.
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
  private Behave.Runtime.TickForward AIFAttack;
  private Behave.Runtime.TickForward ATFAttack;
  private Behave.Runtime.ResetForward ARFAttack;
  private Behave.Runtime.TickForward AIFAttackSnowballs;
  private Behave.Runtime.TickForward ATFAttackSnowballs;
  private Behave.Runtime.ResetForward ARFAttackSnowballs;
  private Behave.Runtime.TickForward AIFFlyRandomDir;
  private Behave.Runtime.TickForward ATFFlyRandomDir;
  private Behave.Runtime.ResetForward ARFFlyRandomDir;
  private Behave.Runtime.TickForward AIFEvadeTarget;
  private Behave.Runtime.TickForward ATFEvadeTarget;
  private Behave.Runtime.ResetForward ARFEvadeTarget;
  private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
  private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
  private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
  private Behave.Runtime.TickForward AIFSeekTarget;
  private Behave.Runtime.TickForward ATFSeekTarget;
  private Behave.Runtime.ResetForward ARFSeekTarget;
  private Behave.Runtime.TickForward AIFStopFlying;
  private Behave.Runtime.TickForward ATFStopFlying;
  private Behave.Runtime.ResetForward ARFStopFlying;
  private Behave.Runtime.TickForward DIFDuration;
  private Behave.Runtime.TickForward DTFDuration;
  private Behave.Runtime.ResetForward DRFDuration;
  private Behave.Runtime.TickForward DIFIfRandom;
  private Behave.Runtime.TickForward DTFIfRandom;
  private Behave.Runtime.ResetForward DRFIfRandom;
  private Behave.Runtime.TickForward DIFIfGrounded;
  private Behave.Runtime.TickForward DTFIfGrounded;
  private Behave.Runtime.ResetForward DRFIfGrounded;

  // Runtime variable initialisation.
  private int activeComponent = -1;
  /// <summary>
  /// Holds the id currently being dispatched by TickAgent or ResetAgent, and -1 outside those
  /// calls.
  /// </summary>
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

  /// <summary>
  /// Agent-bound constructor: sets the runtime and memory fields to their starting values,
  /// initialises the Behave core, binds the base tree to the agent and, when reflectAgent is true,
  /// binds the agent's methods as delegates by name.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT38(Behave.Runtime.IAgent agent, bool reflectAgent) 
    : base() {
    // Core variable initialization.
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    // A true init flag makes the next TickAgent call for that leaf or decorator run its init
    // delegate first.
    init2 = true;
    init3 = true;
    init4 = true;
    init5 = true;
    // The nested tree is created here, so the subtree always exists before Tick6 or Reset6 uses
    // it.
    ref6 = new BTBehaviourLibraryPrehistoricT35();
    
    // 'Hard' core initialization.
    Behave.Runtime.Core.Init();
    
    // 'Hard' reset.
    if (resetRequest) {}
    
    // Must come after Core.Init so the runtime is ready when the base tree is bound to the agent.
    base.Init(agent);
    
    // Reflect the agent forwards.
    if (reflectAgent) {
      // Binding is skipped when reflectAgent is false; delegates can then be supplied through
      // SetInitForward, SetTickForward and SetResetForward.
      ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Same as the two-argument constructor with reflection turned on.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT38 (Behave.Runtime.IAgent agent) 
    : this(agent, true) {}

  // Memory variable initialisation.
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  private bool init5 = true;
  /// <summary>
  /// The nested tree that Tick6 runs as the sequence's third step.
  /// </summary>
  private BTBehaviourLibraryPrehistoricT35 ref6 = new BTBehaviourLibraryPrehistoricT35();

  /// <summary>
  /// Runs the field initialisers and Core.Init only; the base tree is not bound to an agent and no
  /// delegates are reflected.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricT38() 
    : base() {
    Behave.Runtime.Core.Init();
  }

  public override System.Type LibraryActions {
    get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
  }
  public override bool TickActive {
    get { return tickActive; }
  }
  public override int ActiveContext {
    get { return (int)activeContext; }
    set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
  }
  public override float Frequency {
    get { return 3.0f; }
  }
  public override int ActiveID {
    get { return activeID; }
  }
  public override string ActiveStringParameter {
    get { return activeStringParameter; }
  }
  public override float ActiveFloatParameter {
    get { return activeFloatParameter; }
  }
  public override Behave.Runtime.IAgent ActiveAgent {
    get { return activeAgent; }
  }
  public override object ActiveData {
    get { return activeData; }
  }
  public override int LastTicked {
    get { return lastTicked; }
  }
  /// <summary>
  /// Assigning an action id also overwrites lastTicked, so LastTicked follows whichever of the two
  /// setters ran last.
  /// </summary>
  public override int LastTickedAction {
    get { return (int)lastTickedAction; }
    set {
      lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
      lastTicked = (int)lastTickedAction;
    }
  }
  public override int LastTickedDecorator {
    get { return (int)lastTickedDecorator; }
    set {
      lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  public override float LastTickTime {
    get { return lastTickTime; }
  }
  public override string Name {
    get { return "PHENIX/PhenixChaseFly"; }
  }
  public override string ToString() {
    return Name;
  }
  public override int ActiveComponent {
    get { return activeComponent; }
  }
  public override bool TickInit {
    get { return init; }
  }
  public override Behave.Runtime.Tree ActiveReferenceTree {
    get { return activeReferenceTree; }
  }
  public override int DataSize {
    get { return 273; }
  }
  public override bool DebugAvailable {
    get { return false; }
  }
  public override byte[] AssetData {
    get { return null; }
  }
  /// <summary>
  /// Always reports true; assignments are ignored.
  /// </summary>
  public override bool Plugged {
    get { return true; }
    set {}
  }
  /// <summary>
  /// Records which node is running; only component 6, the subtree step, exposes a reference tree,
  /// and every other id clears it to null.
  /// </summary>
  private void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
      case 6:activeReferenceTree = ref6;break;
      default:activeReferenceTree = null;break;
    }
  }

  // Ticking and resetting.
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // Entry point: the agent and data are stored only for the length of the tick so nodes can read
    // them through ActiveAgent and ActiveData, then cleared again.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
      lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult tmp_res = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset made by a callback during Tick0 only set resetRequest; it is carried out here, after
    // tickActive is false, so the tree's state is not cleared halfway through a traversal.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return tmp_res;
  }
  /// <summary>
  /// Clears all progress through Reset0 and sets the last-ticked and context values back to
  /// Unknown; if a tick is running it only records the request and returns.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
    // Cleared after Reset0 so that the ResetAgent calls made during the reset do not leave stale
    // values behind.
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
  }

  // Generalised callbacks.
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    Behave.Runtime.BehaveResult tmp = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      // Example for id 2 with init true: if AIFAttack returns Failure the result is Failure and
      // ATFAttack is not called; if it returns Success or Running, ATFAttack runs and its result
      // is returned.
      case 2:if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFAttack != null) { tmp = ATFAttack(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 3:if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFAttackSnowballs != null) { tmp = ATFAttackSnowballs(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 20:if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFStop != null) { tmp = ATFStop(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 19:if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFStartAnimation != null) { tmp = ATFStartAnimation(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 22:if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFWait != null) { tmp = ATFWait(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 11:if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFFlyRandomDir != null) { tmp = ATFFlyRandomDir(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 9:if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFEvadeTarget != null) { tmp = ATFEvadeTarget(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 12:if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFFlyRandomDirHorisontal != null) { tmp = ATFFlyRandomDirHorisontal(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 17:if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFSeekTarget != null) { tmp = ATFSeekTarget(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 21:if (init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (ATFStopFlying != null) { tmp = ATFStopFlying(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 25:if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (DTFDuration != null) { tmp = DTFDuration(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 29:if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (DTFIfRandom != null) { tmp = DTFIfRandom(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      case 27:if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure) { tmp = Behave.Runtime.BehaveResult.Failure;break; } if (DTFIfGrounded != null) { tmp = DTFIfGrounded(sender);break; } tmp = sender.ActiveAgent.Tick(sender);break;
      // Any id outside the listed actions and decorators is logged and treated as Failure.
      default:Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);tmp = Behave.Runtime.BehaveResult.Failure;break;
    }
    // The parameters are cleared on every path, so they can be read only during the call.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return tmp;
  }
  /// <summary>
  /// Resets one node by id: a registered reset delegate runs and the method returns right after
  /// setting activeID to -1; otherwise, including for unknown ids, the sender's active agent is
  /// reset and all published parameters are cleared.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      case 2:if (ARFAttack != null) {ARFAttack(sender);activeID = -1;return;}break;
      case 3:if (ARFAttackSnowballs != null) {ARFAttackSnowballs(sender);activeID = -1;return;}break;
      case 20:if (ARFStop != null) {ARFStop(sender);activeID = -1;return;}break;
      case 19:if (ARFStartAnimation != null) {ARFStartAnimation(sender);activeID = -1;return;}break;
      case 22:if (ARFWait != null) {ARFWait(sender);activeID = -1;return;}break;
      case 11:if (ARFFlyRandomDir != null) {ARFFlyRandomDir(sender);activeID = -1;return;}break;
      case 9:if (ARFEvadeTarget != null) {ARFEvadeTarget(sender);activeID = -1;return;}break;
      case 12:if (ARFFlyRandomDirHorisontal != null) {ARFFlyRandomDirHorisontal(sender);activeID = -1;return;}break;
      case 17:if (ARFSeekTarget != null) {ARFSeekTarget(sender);activeID = -1;return;}break;
      case 21:if (ARFStopFlying != null) {ARFStopFlying(sender);activeID = -1;return;}break;
      case 25:if (DRFDuration != null) {DRFDuration(sender);activeID = -1;return;}break;
      case 29:if (DRFIfRandom != null) {DRFIfRandom(sender);activeID = -1;return;}break;
      case 27:if (DRFIfGrounded != null) {DRFIfGrounded(sender);activeID = -1;return;}break;
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }
  /// <summary>
  /// Stores an init delegate for a known id and returns true; any other id returns false and
  /// changes nothing. SetTickForward and SetResetForward follow the same rule for their delegate
  /// fields.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
    switch (id) {
      case 2:AIFAttack = init;break;
      case 3:AIFAttackSnowballs = init;break;
      case 20:AIFStop = init;break;
      case 19:AIFStartAnimation = init;break;
      case 22:AIFWait = init;break;
      case 11:AIFFlyRandomDir = init;break;
      case 9:AIFEvadeTarget = init;break;
      case 12:AIFFlyRandomDirHorisontal = init;break;
      case 17:AIFSeekTarget = init;break;
      case 21:AIFStopFlying = init;break;
      case 25:DIFDuration = init;break;
      case 29:DIFIfRandom = init;break;
      case 27:DIFIfGrounded = init;break;
      default:return false;
    }
    return true;
  }

  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
    switch (id) {
      case 2:ATFAttack = tick;break;
      case 3:ATFAttackSnowballs = tick;break;
      case 20:ATFStop = tick;break;
      case 19:ATFStartAnimation = tick;break;
      case 22:ATFWait = tick;break;
      case 11:ATFFlyRandomDir = tick;break;
      case 9:ATFEvadeTarget = tick;break;
      case 12:ATFFlyRandomDirHorisontal = tick;break;
      case 17:ATFSeekTarget = tick;break;
      case 21:ATFStopFlying = tick;break;
      case 25:DTFDuration = tick;break;
      case 29:DTFIfRandom = tick;break;
      case 27:DTFIfGrounded = tick;break;
      default:return false;
    }
    return true;
  }
  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
    switch (id) {
      case 2:ARFAttack = reset;break;
      case 3:ARFAttackSnowballs = reset;break;
      case 20:ARFStop = reset;break;
      case 19:ARFStartAnimation = reset;break;
      case 22:ARFWait = reset;break;
      case 11:ARFFlyRandomDir = reset;break;
      case 9:ARFEvadeTarget = reset;break;
      case 12:ARFFlyRandomDirHorisontal = reset;break;
      case 17:ARFSeekTarget = reset;break;
      case 21:ARFStopFlying = reset;break;
      case 25:DRFDuration = reset;break;
      case 29:DRFIfRandom = reset;break;
      case 27:DRFIfGrounded = reset;break;
      default:return false;
    }
    return true;
  }

  // Registering listeners.
  public override void ReflectForwards(object target) {
    if (target != null) {
      base.ReflectForwards(target, 20, "StopAction");
      base.ReflectForwards(target, 19, "StartAnimationAction");
      base.ReflectForwards(target, 22, "WaitAction");
      base.ReflectForwards(target, 2, "AttackAction");
      base.ReflectForwards(target, 3, "AttackSnowballsAction");
      base.ReflectForwards(target, 11, "FlyRandomDirAction");
      base.ReflectForwards(target, 9, "EvadeTargetAction");
      base.ReflectForwards(target, 12, "FlyRandomDirHorisontalAction");
      base.ReflectForwards(target, 17, "SeekTargetAction");
      base.ReflectForwards(target, 21, "StopFlyingAction");
      base.ReflectForwards(target, 25, "DurationDecorator");
      base.ReflectForwards(target, 29, "IfRandomDecorator");
      base.ReflectForwards(target, 27, "IfGroundedDecorator");
    }
  }
  /// <summary>
  /// Clears from every delegate field whatever ClearDelegate matches against the target, for all
  /// ids, init, tick and reset alike.
  /// </summary>
  public override void ResetForwards(object target) {
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStop, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStartAnimation, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFWait, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFWait, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFWait, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttack, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttack, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttack, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFAttackSnowballs, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFAttackSnowballs, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFAttackSnowballs, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDir, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFEvadeTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFFlyRandomDirHorisontal, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFSeekTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFSeekTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFSeekTarget, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref AIFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref ATFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref ARFStopFlying, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFDuration, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfRandom, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DIFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref DTFIfGrounded, target);
    Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref DRFIfGrounded, target);
  }

  // Ticking subtrees.

  private int idx0;
  /// <summary>
  /// idx0 is the index of the running child of the root sequence, and rst0 is true once the
  /// sequence has been ticked and has progress to clear.
  /// </summary>
  private bool rst0;
  /// <summary>
  /// Root sequence over Tick1, Tick4 and Tick6. Success of a child moves the index on, Failure of
  /// any child resets the sequence and fails it, and Running is passed up unchanged.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    Behave.Runtime.BehaveResult tmp_tr;
    switch (idx0) {
      case 0:tmp_tr = Tick1(sender);break;
      case 1:tmp_tr = Tick4(sender);break;
      case 2:tmp_tr = Tick6(sender);break;
      // An index past the last child completes the sequence at once with Success after resetting
      // it.
      default:Reset0(sender);return Behave.Runtime.BehaveResult.Success;
    }
    switch (tmp_tr) {
      case Behave.Runtime.BehaveResult.Success:
        // Trace: Tick1 succeeds, so idx0 becomes 1 and the method returns Running, so Tick4 runs
        // on the next call. If Tick4 then succeeds, idx0 becomes 2 and the recursion below runs
        // Tick6 in the same call.
        ++idx0;
        if (idx0 >= 3) { 
          Reset0(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        // Only the move from the decorator step to the subtree step runs in the same call; the
        // move from step one to step two waits one tick.
        if (idx0 == 2) {
          return Tick0(sender);
        }
        return Behave.Runtime.BehaveResult.Running;
      // A failing child resets the whole sequence, so the next tick starts again at Tick1.
      case Behave.Runtime.BehaveResult.Failure:Reset0(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// The rst0 guard makes a second reset without an intervening tick do nothing, so children are
  /// not reset twice.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender) {
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset4(sender);
    Reset6(sender);
    rst0 = false;
  }

  /// <summary>
  /// Index into the two-step sequence of Tick2 then Tick3; rst1 is its reset guard.
  /// </summary>
  private int idx1;
  private bool rst1;
  /// <summary>
  /// Inner sequence: Tick2 runs until it completes, and after its Success the method returns
  /// Running, so Tick3 starts on the next tick. Both succeeding gives Success; either failing
  /// resets the sequence and returns Failure.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    Behave.Runtime.BehaveResult tmp_tr;
    switch (idx1) {
      case 0:tmp_tr = Tick2(sender);break;
      case 1:tmp_tr = Tick3(sender);break;
      default:Reset1(sender);return Behave.Runtime.BehaveResult.Success;
    }
    switch (tmp_tr) {
      case Behave.Runtime.BehaveResult.Success:
        ++idx1;
        // Example: after Tick3 succeeds idx1 becomes 2, which is at least 2, so the sequence
        // resets and returns Success to Tick0.
        if (idx1 >= 2) { 
          Reset1(sender);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:Reset1(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  private void Reset1(Behave.Runtime.Tree sender) {
    if (!rst1) return;
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    rst1 = false;
  }


  /// <summary>
  /// True from the first tick of leaf 2 until its reset; guards Reset2.
  /// </summary>
  private bool rst2;
  /// <summary>
  /// Leaf for action 19 with string parameter "Fly"; the call goes through the sender's TickAgent,
  /// so the sender tree's delegates and agent handle it.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    Behave.Runtime.BehaveResult tmp = sender.TickAgent(19, init2, sender, "Fly", 0.0f);
    sender.LastTickedAction = 19;
    // init2 stays false only while the action reports Running, so the next tick after a Success or
    // Failure starts the action again with init.
    init2 = tmp != Behave.Runtime.BehaveResult.Running;
    switch (tmp) {
      case Behave.Runtime.BehaveResult.Success:Reset2(sender);return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:Reset2(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Sets init2 back to true and passes the reset to the sender for action 19 with the same
  /// parameters used when ticking.
  /// </summary>
  private void Reset2(Behave.Runtime.Tree sender) {
    if (!rst2) return;
    init2 = true;
    sender.ResetAgent(19, sender, "Fly", 0.0f);
    rst2 = false;
  }


  private bool rst3;
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    // Action 17 with float parameter 12.0 and an empty string; it follows the same init and reset
    // pattern as Tick2.
    Behave.Runtime.BehaveResult tmp = sender.TickAgent(17, init3, sender, string.Empty, 12.0f);
    sender.LastTickedAction = 17;
    init3 = tmp != Behave.Runtime.BehaveResult.Running;
    switch (tmp) {
      case Behave.Runtime.BehaveResult.Success:Reset3(sender);return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:Reset3(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  private void Reset3(Behave.Runtime.Tree sender) {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent(17, sender, string.Empty, 12.0f);
    rst3 = false;
  }


  private bool rst4;
  /// <summary>
  /// Decorator 27 around action 21. Decorator Success ticks the child once and passes its Success
  /// or Failure up, resetting both; decorator Failure resets and returns Success, so the root
  /// sequence goes on; decorator Running ticks the child and keeps returning Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    Behave.Runtime.BehaveResult tmp = sender.TickAgent(27, init4, sender, string.Empty, 0.0f);
    sender.LastTickedDecorator = 27;
    switch (tmp) {
      // If the child is still Running here, the inner switch has no match, so control falls to the
      // end of the method and returns Running.
      case Behave.Runtime.BehaveResult.Success:{Behave.Runtime.BehaveResult tmp_tr = Tick5(sender);switch (tmp_tr) {
        case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
      }break;}
      // A failing decorator is treated as Success, so the root sequence moves on without running
      // action 21.
      case Behave.Runtime.BehaveResult.Failure:Reset4(sender);return Behave.Runtime.BehaveResult.Success;
      // While the decorator is Running, a child that finishes with Success or Failure has only
      // itself reset, so it starts again on the next tick and the decorator keeps control.
      default:{Behave.Runtime.BehaveResult tmp_tr = Tick5(sender);switch (tmp_tr) {
        case Behave.Runtime.BehaveResult.Success: Reset5(sender);break;
        case Behave.Runtime.BehaveResult.Failure:goto case Behave.Runtime.BehaveResult.Success;
      }break;}
    }
    // After the first pass, later TickAgent calls for decorator 27 pass init false until Reset4
    // sets it back to true.
    init4 = false;
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets the decorator through the sender and then its child, so both start with init on the
  /// next entry.
  /// </summary>
  private void Reset4(Behave.Runtime.Tree sender) {
    if (!rst4) return;
    init4 = true;
    sender.ResetAgent(27, sender, string.Empty, 0.0f);
    Reset5(sender);
    rst4 = false;
  }


  private bool rst5;
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    // Action 21 with empty parameters; its init flag follows the same rule as Tick2.
    Behave.Runtime.BehaveResult tmp = sender.TickAgent(21, init5, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 21;
    init5 = tmp != Behave.Runtime.BehaveResult.Running;
    switch (tmp) {
      case Behave.Runtime.BehaveResult.Success:Reset5(sender);return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:Reset5(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  private void Reset5(Behave.Runtime.Tree sender) {
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent(21, sender, string.Empty, 0.0f);
    rst5 = false;
  }


  private bool rst6;
  /// <summary>
  /// Runs the nested tree as a single step, passing the sender's agent and data so the subtree
  /// ticks the same agent this tree was ticked with.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    // The subtree's Success or Failure becomes this step's result; Running leaves its progress in
    // place for the next tick.
    Behave.Runtime.BehaveResult tmp = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (tmp) {
      case Behave.Runtime.BehaveResult.Success:Reset6(sender);return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:Reset6(sender);return Behave.Runtime.BehaveResult.Failure;
      default:return Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets the nested tree only if this step has been ticked since its last reset, using the
  /// sender's current agent and data.
  /// </summary>
  private void Reset6(Behave.Runtime.Tree sender) {
    if (!rst6) return;
    ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst6 = false;
  }

}
