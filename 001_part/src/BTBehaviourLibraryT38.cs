/*
 * Runs a fixed behaviour tree on the Behave runtime by turning each tree node into a TickN and
 * ResetN method pair that keeps its progress in per-node fields. Tick enters the root at Tick0 and
 * walks down nested sequences and decorators. Decorator nodes are evaluated by calling TickAgent
 * on the sender tree, and whole subtrees are handed to separate instances of other generated tree
 * classes. TickAgent and ResetAgent send each behaviour id to a registered forward delegate if
 * there is one, else to typed methods on BABehaviourLibrary_BehaviourImpl, else to the agent's own
 * Tick or Reset. A Reset that arrives while a tick is running is put off until that tick ends.
 */
using System;
using Behave.Runtime;
/// <summary>
/// The node layout is hard-wired. A root sequence holds a WhileAlive-decorated branch and one
/// subtree, and that branch nests further sequences, decorators and three more subtrees. The
/// delegate slots and the dispatch switches cover nineteen ids, twelve actions and seven
/// decorators, but this class's own node methods pass only six decorator ids to TickAgent.
/// </summary>
public class BTBehaviourLibraryT38  : Behave.Runtime.Tree {
  /// <summary>
  /// Float argument of the TickAgent or ResetAgent call in progress, read back through
  /// ActiveFloatParameter. TickAgent sets it to 0 on every exit. ResetAgent resets it only on its
  /// non-delegate path, so after a delegate reset the last reset parameter is still visible.
  /// </summary>
  private float activeFloatParameter;
  /// <summary>
  /// Agent passed to Tick or Reset. It is set only for the length of that call and is null again
  /// afterwards, which is what ActiveAgent reports between calls.
  /// </summary>
  private Behave.Runtime.IAgent activeAgent;
  /// <summary>
  /// Data object passed to Tick or Reset, held under the same rule as activeAgent and exposed as
  /// ActiveData.
  /// </summary>
  private object activeData;
  /// <summary>
  /// Subtree instance of the node entered most recently, or null when that node is a sequence or a
  /// decorator. Only SetActiveComponent changes it.
  /// </summary>
  private Behave.Runtime.Tree activeReferenceTree;
  /// <summary>
  /// Value of Resources.Time taken at the start of the most recent Tick. Reset does not touch it,
  /// so it keeps the time of the last pass.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Shared backing value for both the LastTickedAction and LastTickedDecorator setters, so
  /// LastTicked reports whichever of the two was assigned last. Example: after the decorator marker
  /// is set to 42, LastTicked reads 42 even if an action was assigned earlier.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// True only while Tick is inside Tick0. Reset checks it so that a reset requested from agent
  /// code during evaluation does not rewind nodes that are still on the call stack.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set by a Reset that arrives during a tick. Tick checks it once Tick0 has returned and then
  /// performs the reset.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Init flag of the latest TickAgent call, exposed as TickInit. Unlike the id and the parameters,
  /// it is not cleared when TickAgent returns.
  /// </summary>
  private bool init;
  /// <summary>
  /// Each behaviour id owns three delegate slots. An AIF or DIF slot is called by TickAgent only
  /// when its init argument is true, and an ATF or DTF slot on every TickAgent call. An ARF or DRF
  /// slot is called by ResetAgent. A null slot makes dispatch fall back to the typed agent methods
  /// or the agent's generic Tick and Reset.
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
  private Behave.Runtime.TickForward AIFRandomRotate;
  private Behave.Runtime.TickForward ATFRandomRotate;
  private Behave.Runtime.ResetForward ARFRandomRotate;
  private Behave.Runtime.TickForward AIFWalkRandomDir;
  private Behave.Runtime.TickForward ATFWalkRandomDir;
  private Behave.Runtime.ResetForward ARFWalkRandomDir;
  private Behave.Runtime.TickForward AIFSeekTarget;
  private Behave.Runtime.TickForward ATFSeekTarget;
  private Behave.Runtime.ResetForward ARFSeekTarget;
  private Behave.Runtime.TickForward AIFAttack;
  private Behave.Runtime.TickForward ATFAttack;
  private Behave.Runtime.ResetForward ARFAttack;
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
  /// <summary>
  /// Decorator slots follow the same three-per-id layout as the action slots above. They differ
  /// only in their D prefix and in the DecoratorType ids they are registered under.
  /// </summary>
  private Behave.Runtime.TickForward DIFDuration;
  private Behave.Runtime.TickForward DTFDuration;
  private Behave.Runtime.ResetForward DRFDuration;
  private Behave.Runtime.TickForward DIFWhileAlive;
  private Behave.Runtime.TickForward DTFWhileAlive;
  private Behave.Runtime.ResetForward DRFWhileAlive;
  private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
  private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
  private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
  private Behave.Runtime.TickForward DIFWhileTargetInRange;
  private Behave.Runtime.TickForward DTFWhileTargetInRange;
  private Behave.Runtime.ResetForward DRFWhileTargetInRange;
  private Behave.Runtime.TickForward DIFWhileHealth;
  private Behave.Runtime.TickForward DTFWhileHealth;
  private Behave.Runtime.ResetForward DRFWhileHealth;
  private Behave.Runtime.TickForward DIFWhileNotHealth;
  private Behave.Runtime.TickForward DTFWhileNotHealth;
  private Behave.Runtime.ResetForward DRFWhileNotHealth;
  private Behave.Runtime.TickForward DIFWhileNotCreative;
  private Behave.Runtime.TickForward DTFWhileNotCreative;
  private Behave.Runtime.ResetForward DRFWhileNotCreative;
 /// <summary>
 /// These initializers are the only setup the parameterless constructor gets, because it does not
 /// repeat the main constructor's assignments. A value of -1 means no node or behaviour is active.
 /// </summary>
 private int activeComponent = -1;
 private int activeID = -1;
 private String activeStringParameter = String.Empty;
 /// <summary>
 /// Unknown is the resting value for the context and both last-ticked markers. Reset puts all three
 /// back to it after each completed reset.
 /// </summary>
 private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
 private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
 private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
  /// <summary>
  /// Main constructor. It initialises the runtime, binds the agent through the base Init and, when
  /// reflectAgent is true, looks up forward methods on the agent object. The first assignments
  /// repeat the field initializers and leave the instance in the same starting state either way.
  /// </summary>
  internal BTBehaviourLibraryT38(Behave.Runtime.IAgent agent, bool reflectAgent)  {
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = String.Empty;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    // Every constructor calls Core.Init, including the parameterless one that the subtree fields
    // of this class use.
    Behave.Runtime.Core.Init();
    base.Init(agent);
    // When reflectAgent is false, every delegate slot stays null until a SetInitForward,
    // SetTickForward or SetResetForward call fills it.
    if (reflectAgent)
    {
      // The cast to Object selects the one-argument ReflectForwards override below, which walks
      // every behaviour id using the agent as the target.
      ReflectForwards((Object)agent);
    }
  }

  /// <summary>
  /// Chosen when the argument's static type is IAgent. Reflection is turned on, so named methods on
  /// the agent can fill the delegate slots.
  /// </summary>
  internal BTBehaviourLibraryT38(Behave.Runtime.IAgent agent)
    : this(agent, true) {
  }

  /// <summary>
  /// C# overload resolution picks this constructor when the argument's static type is
  /// BABehaviourLibrary_BehaviourImpl. Reflection is skipped, and TickAgent and ResetAgent reach
  /// that type's Init, Tick and Reset methods by casting the sender's agent at call time.
  /// </summary>
  internal BTBehaviourLibraryT38(BABehaviourLibrary_BehaviourImpl agent)
    : this(agent, false) {
  }

  /// <summary>
  /// Builds an unbound instance: only the runtime is initialised, base.Init is not called and no
  /// forwards are reflected. The ref6 to ref14 subtree fields of this class are created this way.
  /// </summary>
  internal BTBehaviourLibraryT38() {
    Behave.Runtime.Core.Init();
  }
  /// <summary>
  /// Returns the ActionType enum type itself, not a value, so callers can read the action set
  /// through reflection over that enum.
  /// </summary>
  public override Type LibraryActions {
    get {
      return typeof(BLBehaviourLibrary.ActionType);
    }
  }
  public override bool TickActive {
    get {
      return tickActive;
    }
  }
  /// <summary>
  /// Stored as the context enum but exchanged as an int. The setter's cast does no range check, so
  /// any integer is kept as given until Reset puts back Unknown.
  /// </summary>
  public override int ActiveContext {
    get {
      return (int)activeContext;
    } set {
      activeContext = (BLBehaviourLibrary.ContextType)value;
    }
  }
  /// <summary>
  /// Fixed constant returned to the runtime; nothing in this class reads it.
  /// </summary>
  public override float Frequency {
    get {
      return 5f;
    }
  }
  /// <summary>
  /// Id of the behaviour that TickAgent or ResetAgent is dispatching, and -1 outside those calls.
  /// Both the normal exit and the delegate early return of ResetAgent put it back to -1.
  /// </summary>
  public override int ActiveID {
    get {
      return activeID;
    }
  }
  /// <summary>
  /// Valid only during TickAgent or ResetAgent. Node methods in this class always pass
  /// String.Empty, so any non-empty value comes from another caller.
  /// </summary>
  public override string ActiveStringParameter {
    get {
      return activeStringParameter;
    }
  }
  public override float ActiveFloatParameter {
    get {
      return activeFloatParameter;
    }
  }
  /// <summary>
  /// Non-null only inside Tick or Reset. Node methods read the agent through sender.ActiveAgent,
  /// which returns this value when this tree is its own sender.
  /// </summary>
  public override Behave.Runtime.IAgent ActiveAgent {
    get {
      return activeAgent;
    }
  }
  public override object ActiveData {
    get {
      return activeData;
    }
  }
  public override int LastTicked {
    get {
      return lastTicked;
    }
  }
  /// <summary>
  /// Setting the action also overwrites lastTicked, so LastTicked switches to this id. The getter
  /// returns the stored action, which a later decorator assignment leaves unchanged.
  /// </summary>
  public override int LastTickedAction {
    get {
      return (int)lastTickedAction;
    } set {
      lastTickedAction = (BLBehaviourLibrary.ActionType)value;
      lastTicked = (int)lastTickedAction;
    }
  }
  /// <summary>
  /// The decorator node methods assign this on the sender after every decorator TickAgent call.
  /// Example: Tick1 writes 42, so when this tree is the sender, LastTicked holds the id of the last
  /// decorator evaluated in the pass.
  /// </summary>
  public override int LastTickedDecorator {
    get {
      return (int)lastTickedDecorator;
    } set {
      lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  public override float LastTickTime {
    get {
      return lastTickTime;
    }
  }
  /// <summary>
  /// Fixed identifier string, also returned by ToString so that logs and debugger views show it.
  /// </summary>
  public override string Name {
    get {
      return "MOB/SpiderBehaviour";
    }
  }
  public override String ToString() {
    return Name;
  }
  /// <summary>
  /// Number of the node method entered most recently. Nested calls overwrite it and it is not
  /// restored when they return. Example: after a pass that went down to Tick6, it stays 6 even
  /// though control is back in Tick0.
  /// </summary>
  public override int ActiveComponent {
    get {
      return activeComponent;
    }
  }
  /// <summary>
  /// Init flag of the latest TickAgent call. It keeps that value after the call returns, until the
  /// next TickAgent overwrites it.
  /// </summary>
  public override bool TickInit {
    get {
      return init;
    }
  }
  /// <summary>
  /// Subtree bound to the active component, or null for sequence and decorator nodes; see
  /// SetActiveComponent.
  /// </summary>
  public override Behave.Runtime.Tree ActiveReferenceTree {
    get {
      return activeReferenceTree;
    }
  }
  /// <summary>
  /// Fixed constant returned to the runtime; nothing in this class reads it.
  /// </summary>
  public override int DataSize {
    get {
      return 562;
    }
  }
  /// <summary>
  /// Records which node is executing. For the five nodes that hand off to a subtree (6, 10, 12, 13
  /// and 14), it also exposes that subtree instance. Each TickN calls it on entry, so the pair
  /// tracks the walk down the tree.
  /// </summary>
  void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
      case 6:
        activeReferenceTree = ref6;
        break;
      case 10:
        activeReferenceTree = ref10;
        break;
      case 12:
        activeReferenceTree = ref12;
        break;
      case 13:
        activeReferenceTree = ref13;
        break;
      case 14:
        activeReferenceTree = ref14;
        break;
      // Sequences and decorator nodes own no subtree instance, so the reference is cleared rather
      // than left pointing at an earlier node's subtree.
      default:
        activeReferenceTree = null;
        break;
    }
  }
  #region Behaviour tick
  /// <summary>
  /// Entry point for one evaluation pass. The agent and data are published in fields for the length
  /// of Tick0 and then cleared, so they are not kept between ticks. A reset requested during the
  /// pass is carried out here, with the same arguments, once the pass has produced its result.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
    // Raised before Tick0, so any Reset call made from node, delegate or agent code during the
    // walk only records a request instead of rewinding nodes that are still running.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // Captured once before evaluation, so every node in this pass sees the same LastTickTime.
    lastTickTime = Behave.Runtime.Resources.Time;
    // Tick0 is the root sequence. Its Success, Failure or Running is returned to the caller
    // unchanged, even when a deferred reset follows.
    Behave.Runtime.BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    // Dropped before the deferred reset, so the Reset call below sees no active tick and runs
    // instead of deferring itself again.
    tickActive = false;
    
    // Example: an agent method calls Reset during Tick0, and Reset only sets resetRequest. Here,
    // after result is already fixed, the real reset rewinds every dirty node, and the caller still
    // receives this pass's result.
    if (resetRequest) 
    {
      Reset(agent,sender,data);
    }
    return result;
  }
  #region Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
  /// <summary>
  /// Returns every dirty node to its initial state through Reset0 and clears the context and
  /// last-ticked markers. When called during a tick, it only records the request and returns; Tick
  /// performs it afterwards.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data) {
    // A reset in the middle of a tick would rewind index and init fields that the Tick methods on
    // the stack are still about to write.
    if (tickActive)
    {
      resetRequest = true;
      return;
    }
    // Consumes the request here. Otherwise a stale flag would make the next Tick reset the tree
    // again after its pass.
    resetRequest = false;
    // Agent and data are published while nodes reset, because the subtree resets read them back
    // through sender.ActiveAgent and sender.ActiveData when this tree is the sender.
    activeAgent = agent;
    activeData = data;
    // Reset0 does nothing if the root has not been ticked since its last reset, because its rst0
    // flag is then false. The marker clearing below still happens in that case.
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    // lastTicked itself is left alone, so LastTicked keeps its value across a reset while
    // LastTickedAction and LastTickedDecorator read Unknown.
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
  }
  #endregion
  #region TickAgent
  /// <summary>
  /// Evaluates one action or decorator by id. The id and parameters are stored first, so the code
  /// it calls can read them through ActiveID, ActiveStringParameter and ActiveFloatParameter; they
  /// are cleared again before the method returns. The method's result is the behaviour's own
  /// result, and interpreting it is left to the calling node method.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,String stringParameter,float floatParameter) {
    Behave.Runtime.BehaveResult output = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    // Action and decorator enum values are cast into one switch, so C# requires their integer
    // values to be distinct. The order of the cases does not affect which one matches.
    switch (id) {
        // Each case follows the same three-step pattern, shown here for Stop. When init is true,
        // it runs the init forward or else the typed Init method, and a Failure there fails the
        // whole call without ticking. It then runs the tick forward, or else the typed Tick
        // method, or else the agent's generic Tick.
        case (int)BLBehaviourLibrary.ActionType.Stop:
          {
            // The node methods pass their initN flags here. Those are true only on the first
            // evaluation after the node was reset, so the init step runs once per activation.
            if (init)
            {
              if ( AIFStop != null )
              {
                // The break inside this if leaves the switch itself, so the tick step below is
                // skipped and Failure is returned. Any other init result, Running included,
                // carries on to the tick step in the same call.
                if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                // This typed Init is used only when no init delegate is set. If the agent is not
                // of that type either, the init step is skipped entirely, because the generic
                // fallback has no init call.
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            // A registered tick forward takes precedence over the typed method even when the agent
            // is a BABehaviourLibrary_BehaviourImpl, and its result is returned as it is.
            if ( ATFStop != null )
            {
              output = ATFStop(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              // The cast is checked by the is-test just above, so this path runs only for agents
              // of that type.
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
              break;
            }
              
            // Reached only when there is neither a tick forward nor a typed agent. The agent's own
            // Tick returns Success, Failure or Running, and that becomes the behaviour's result.
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Wait repeats Stop's pattern with its own slots and its typed InitWaitAction and
        // TickWaitAction.
        case (int)BLBehaviourLibrary.ActionType.Wait:
          {
            if (init)
            {
              if ( AIFWait != null )
              {
                if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFWait != null )
            {
              output = ATFWait(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // StartAnimation follows the same init-then-tick pattern with its own slots.
        case (int)BLBehaviourLibrary.ActionType.StartAnimation:
          {
            if (init)
            {
              if ( AIFStartAnimation != null )
              {
                if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFStartAnimation != null )
            {
              output = ATFStartAnimation(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // WalkRandomDir follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
          {
            if (init)
            {
              if ( AIFWalkRandomDir != null )
              {
                if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFWalkRandomDir != null )
            {
              output = ATFWalkRandomDir(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Decorator ids dispatch exactly like actions. Whether a Success, Failure or Running lets
        // the wrapped child run is decided by the node method that called TickAgent, not here.
        case (int)BLBehaviourLibrary.DecoratorType.Duration:
          {
            if (init)
            {
              if ( DIFDuration != null )
              {
                if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFDuration != null )
            {
              output = DTFDuration(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Evaluated by Tick1 under id 42 when this tree is the sender. A Failure here, including
        // from the init step, makes Tick1 report Success so the root sequence moves on.
        case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
          {
            if (init)
            {
              if ( DIFWhileAlive != null )
              {
                if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileAlive != null )
            {
              output = DTFWhileAlive(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Ticked by Tick9 with float parameter 0.5, which the called code can read through
        // ActiveFloatParameter during the call.
        case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
          {
            if (init)
            {
              if ( DIFWhileHealth != null )
              {
                if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileHealth != null )
            {
              output = DTFWhileHealth(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Ticked by Tick11 with float parameter 0.5, the same value Tick9 passes to the
        // WhileHealth decorator.
        case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
          {
            if (init)
            {
              if ( DIFWhileNotHealth != null )
              {
                if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileNotHealth != null )
            {
              output = DTFWhileNotHealth(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Ticked by Tick3 with no parameters, inside the WhileAlive branch.
        case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
          {
            if (init)
            {
              if ( DIFWhileNotCreative != null )
              {
                if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileNotCreative != null )
            {
              output = DTFWhileNotCreative(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Action cases resume after the decorator cases; their place in the switch does not affect
        // matching.
        case (int)BLBehaviourLibrary.ActionType.RandomRotate:
          {
            if (init)
            {
              if ( AIFRandomRotate != null )
              {
                if (AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFRandomRotate != null )
            {
              output = ATFRandomRotate(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // SeekTarget, like every action case, is not ticked by this class's own node methods; it
        // is dispatched here only when another caller passes its id.
        case (int)BLBehaviourLibrary.ActionType.SeekTarget:
          {
            if (init)
            {
              if ( AIFSeekTarget != null )
              {
                if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFSeekTarget != null )
            {
              output = ATFSeekTarget(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Attack follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.Attack:
          {
            if (init)
            {
              if ( AIFAttack != null )
              {
                if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFAttack != null )
            {
              output = ATFAttack(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // EvadeTarget follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
          {
            if (init)
            {
              if ( AIFEvadeTarget != null )
              {
                if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFEvadeTarget != null )
            {
              output = ATFEvadeTarget(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // DieEffect follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.DieEffect:
          {
            if (init)
            {
              if ( AIFDieEffect != null )
              {
                if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFDieEffect != null )
            {
              output = ATFDieEffect(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // NotifyDeath follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
          {
            if (init)
            {
              if ( AIFNotifyDeath != null )
              {
                if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFNotifyDeath != null )
            {
              output = ATFNotifyDeath(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // AdjustExperience follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
          {
            if (init)
            {
              if ( AIFAdjustExperience != null )
              {
                if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFAdjustExperience != null )
            {
              output = ATFAdjustExperience(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Destroy follows the same pattern with its own slots and typed methods.
        case (int)BLBehaviourLibrary.ActionType.Destroy:
          {
            if (init)
            {
              if ( AIFDestroy != null )
              {
                if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( ATFDestroy != null )
            {
              output = ATFDestroy(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Ticked by Tick5 with float parameter 20. Its result decides whether subtree ref6 runs.
        case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
          {
            if (init)
            {
              if ( DIFWhileTargetNotInRange != null )
              {
                if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileTargetNotInRange != null )
            {
              output = DTFWhileTargetNotInRange(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Ticked by Tick7 with float parameter 20. Its result decides whether the health sequence
        // in Tick8 runs.
        case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
          {
            if (init)
            {
              if ( DIFWhileTargetInRange != null )
              {
                if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
              else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
              {
                if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                  output = Behave.Runtime.BehaveResult.Failure;
                  break;
                }
              }
            }

            if ( DTFWhileTargetInRange != null )
            {
              output = DTFWhileTargetInRange(sender);
              break;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
              output = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
              break;
            }
              
            output = sender.ActiveAgent.Tick(sender);
            break;
          }
        // Any id without a case, including -1, is logged with its number and reported as Failure.
        // No delegate or agent method is called on this path.
        default:
          Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
          output = Behave.Runtime.BehaveResult.Failure;
          break;
    }
    // Cleared after every outcome, the error path included, so ActiveID reads -1 between calls.
    // The init field is not part of this cleanup.
    activeID = -1;
    activeStringParameter = String.Empty;
    activeFloatParameter = 0.0f;
    return output;
  }
  #endregion
  #region ResetAgent
  /// <summary>
  /// Resets one action or decorator by id. A registered reset forward handles it alone; otherwise
  /// the typed Reset method runs and then the agent's generic Reset. Unlike TickAgent, unknown ids
  /// are not logged and fall through to the generic Reset.
  /// </summary>
  public override void ResetAgent(int id,Behave.Runtime.Tree sender,String stringParameter,float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch(id) {
      case (int)BLBehaviourLibrary.ActionType.Stop:
        // With a reset forward, neither the typed nor the generic agent Reset runs. The early
        // return clears only activeID, so the string and float parameters stay set until the next
        // TickAgent or ResetAgent overwrites them.
        if ( ARFStop != null )
        {
          ARFStop(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
        }
        // The break leads on to the generic agent Reset below, so a
        // BABehaviourLibrary_BehaviourImpl agent gets both its typed reset and its generic one.
        break;
      case (int)BLBehaviourLibrary.ActionType.Wait:
        if ( ARFWait != null )
        {
          ARFWait(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
        }
        // Wait, and every case after it, uses the same delegate-or-typed-then-generic rule as
        // Stop.
        break;
      case (int)BLBehaviourLibrary.ActionType.StartAnimation:
        if ( ARFStartAnimation != null )
        {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
        if ( ARFWalkRandomDir != null )
        {
          ARFWalkRandomDir(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
        }
        break;
      // Reset1 to Reset11 reach these decorator cases with the same ids and float parameters their
      // Tick methods used.
      case (int)BLBehaviourLibrary.DecoratorType.Duration:
        if ( DRFDuration != null )
        {
          DRFDuration(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
        if ( DRFWhileAlive != null )
        {
          DRFWhileAlive(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
        if ( DRFWhileHealth != null )
        {
          DRFWhileHealth(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
        if ( DRFWhileNotHealth != null )
        {
          DRFWhileNotHealth(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
        if ( DRFWhileNotCreative != null )
        {
          DRFWhileNotCreative(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.RandomRotate:
        if ( ARFRandomRotate != null )
        {
          ARFRandomRotate(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.SeekTarget:
        if ( ARFSeekTarget != null )
        {
          ARFSeekTarget(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.Attack:
        if ( ARFAttack != null )
        {
          ARFAttack(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
        if ( ARFEvadeTarget != null )
        {
          ARFEvadeTarget(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.DieEffect:
        if ( ARFDieEffect != null )
        {
          ARFDieEffect(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
        if ( ARFNotifyDeath != null )
        {
          ARFNotifyDeath(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
        if ( ARFAdjustExperience != null )
        {
          ARFAdjustExperience(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.ActionType.Destroy:
        if ( ARFDestroy != null )
        {
          ARFDestroy(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
        if ( DRFWhileTargetNotInRange != null )
        {
          DRFWhileTargetNotInRange(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
        }
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
        if ( DRFWhileTargetInRange != null )
        {
          DRFWhileTargetInRange(sender);
          activeID = -1;
          return;
        }
        else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
        {
          ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
        }
        break;
    }
    // Shared tail for every non-delegate path and for unknown ids. The agent's generic Reset
    // always runs here.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = String.Empty;
    activeFloatParameter = 0f;
  }
  #endregion
  #region Tick & Init & Reset Forwards
  /// <summary>
  /// Stores the init delegate for an id, or removes it when given null. It returns false and stores
  /// nothing for ids without a slot. A null slot makes TickAgent fall back to the typed Init method
  /// again.
  /// </summary>
  public override bool SetInitForward(int id,Behave.Runtime.TickForward init) {
    switch(id) {
      case (int)BLBehaviourLibrary.ActionType.Stop:
        AIFStop = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.Wait:
        AIFWait = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.StartAnimation:
        AIFStartAnimation = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
        AIFWalkRandomDir = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.Duration:
        DIFDuration = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
        DIFWhileAlive = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
        DIFWhileHealth = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
        DIFWhileNotHealth = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
        DIFWhileNotCreative = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.RandomRotate:
        AIFRandomRotate = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.SeekTarget:
        AIFSeekTarget = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.Attack:
        AIFAttack = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
        AIFEvadeTarget = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.DieEffect:
        AIFDieEffect = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
        AIFNotifyDeath = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
        AIFAdjustExperience = init;
        break;
      case (int)BLBehaviourLibrary.ActionType.Destroy:
        AIFDestroy = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
        DIFWhileTargetNotInRange = init;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
        DIFWhileTargetInRange = init;
        break;
      // Ids outside the nineteen with slots are reported to the caller through the false return.
      default:
        return false;
    }
    return true;
  }
  /// <summary>
  /// Same id table as SetInitForward, but it fills the per-call tick slots that TickAgent checks
  /// before the typed Tick methods.
  /// </summary>
  public override bool SetTickForward(int id,Behave.Runtime.TickForward tick) {
    switch(id) {
      case (int)BLBehaviourLibrary.ActionType.Stop:
        ATFStop = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.Wait:
        ATFWait = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.StartAnimation:
        ATFStartAnimation = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
        ATFWalkRandomDir = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.Duration:
        DTFDuration = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
        DTFWhileAlive = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
        DTFWhileHealth = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
        DTFWhileNotHealth = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
        DTFWhileNotCreative = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.RandomRotate:
        ATFRandomRotate = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.SeekTarget:
        ATFSeekTarget = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.Attack:
        ATFAttack = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
        ATFEvadeTarget = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.DieEffect:
        ATFDieEffect = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
        ATFNotifyDeath = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
        ATFAdjustExperience = tick;
        break;
      case (int)BLBehaviourLibrary.ActionType.Destroy:
        ATFDestroy = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
        DTFWhileTargetNotInRange = tick;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
        DTFWhileTargetInRange = tick;
        break;
      default:
        return false;
    }
    return true;
  }
  /// <summary>
  /// Fills the slots that ResetAgent checks. Setting one for an id stops both the typed and the
  /// generic agent reset for that id, because ResetAgent returns right after calling it.
  /// </summary>
  public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset) {
    switch(id) {
      case (int)BLBehaviourLibrary.ActionType.Stop:
        ARFStop = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.Wait:
        ARFWait = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.StartAnimation:
        ARFStartAnimation = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
        ARFWalkRandomDir = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.Duration:
        DRFDuration = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
        DRFWhileAlive = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
        DRFWhileHealth = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
        DRFWhileNotHealth = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
        DRFWhileNotCreative = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.RandomRotate:
        ARFRandomRotate = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.SeekTarget:
        ARFSeekTarget = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.Attack:
        ARFAttack = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
        ARFEvadeTarget = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.DieEffect:
        ARFDieEffect = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
        ARFNotifyDeath = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
        ARFAdjustExperience = reset;
        break;
      case (int)BLBehaviourLibrary.ActionType.Destroy:
        ARFDestroy = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
        DRFWhileTargetNotInRange = reset;
        break;
      case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
        DRFWhileTargetInRange = reset;
        break;
      default:
        return false;
    }
    return true;
  }
  #endregion
  #region Forwards
  /// <summary>
  /// Asks the base class to look up forwards on the target once for each behaviour id. Each call
  /// passes a name suffix that matches the suffix of the typed methods TickAgent falls back to;
  /// StopAction, for example, pairs with InitStopAction, TickStopAction and ResetStopAction. A null
  /// target does nothing.
  /// </summary>
  public override void ReflectForwards(Object target) {
    if ( target != null )
    {
      // Each id is paired with its own suffix, and all nineteen ids that have slots appear once. A
      // behaviour added to the switches also needs a line here to be reflected.
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.Stop,"StopAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.Wait,"WaitAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.StartAnimation,"StartAnimationAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.RandomRotate,"RandomRotateAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.WalkRandomDir,"WalkRandomDirAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.SeekTarget,"SeekTargetAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.Attack,"AttackAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.EvadeTarget,"EvadeTargetAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.DieEffect,"DieEffectAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.NotifyDeath,"NotifyDeathAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.AdjustExperience,"AdjustExperienceAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.ActionType.Destroy,"DestroyAction");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.Duration,"DurationDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileAlive,"WhileAliveDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange,"WhileTargetNotInRangeDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange,"WhileTargetInRangeDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileHealth,"WhileHealthDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileNotHealth,"WhileNotHealthDecorator");
      ReflectForwards(target,(int)BLBehaviourLibrary.DecoratorType.WhileNotCreative,"WhileNotCreativeDecorator");
    }
  }
  /// <summary>
  /// Passes each of the 57 delegate slots to Resources.ClearDelegate by reference, together with
  /// the target, so that helper can replace the field itself. The list has to match the slot fields
  /// when behaviours are added or removed.
  /// </summary>
  public override void ResetForwards(Object target) {
    Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFRandomRotate,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFRandomRotate,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFRandomRotate,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFAttack,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFAttack,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFAttack,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience,target);
    Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy,target);
    Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy,target);
    Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth,target);
    Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative,target);
    Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative,target);
    Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative,target);
  }
  #endregion
  #endregion
  #region Components

  /// <summary>
  /// Always reports true; assignments are ignored.
  /// </summary>
  public override bool Plugged {
    get{ return true;}set{}
  }
  /// <summary>
  /// Returns null; the tree's structure is held in the node methods below rather than in data.
  /// </summary>
  public override byte[] AssetData {
    get{ return null; }
  }
  /// <summary>
  /// Reports that no debug support is available.
  /// </summary>
  public override bool DebugAvailable {
    get{ return false; }
  }
//Sequence
int idx0 = 0;
/// <summary>
/// Root sequence over Tick1 and Tick14, resuming at the child stored in idx0. A child Success
/// advances idx0 but returns Running, so the next child starts on the following tick. Example: on
/// tick one Tick1 succeeds, idx0 becomes 1 and the result is Running; on tick two Tick14 succeeds,
/// idx0 becomes 2, Reset0 runs and the result is Success.
/// </summary>
Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
  // Marks the node as dirty so the next Reset0 does real work. Every TickN method starts this way.
  rst0 = true;
  // Each node records itself on entry, so ActiveComponent and ActiveReferenceTree follow the walk
  // down the tree.
  SetActiveComponent(0);
  Behave.Runtime.BehaveResult result;
  switch( idx0 )
  {
    case 0 : result = Tick1(sender); break;
    case 1 : result = Tick14(sender); break;
    // An index past the last child counts as finished: the node resets and reports Success without
    // ticking anything.
    default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
  }
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : idx0++; if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
    // A failing child ends the sequence at once. The reset returns idx0 to 0, so the next pass
    // starts again from Tick1.
    case Behave.Runtime.BehaveResult.Failure : Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  // Running from the current child is passed up with idx0 unchanged, so the same child resumes on
  // the next tick.
  return Behave.Runtime.BehaveResult.Running;
}

/// <summary>
/// Dirty flag: true once the node has been ticked since its last reset. Because it starts true, the
/// first reset of a new instance cascades through every node.
/// </summary>
bool rst0 = true;
void Reset0(Behave.Runtime.Tree sender) {
  // Skipping clean nodes keeps repeated resets cheap and avoids calling ResetAgent or a subtree
  // Reset for nodes that have not run since their last reset.
  if ( !rst0 ) return;
  idx0 = 0;
  // Both children are reset in order, each guarded by its own dirty flag, before this node is
  // marked clean.
  Reset1(sender);
  Reset14(sender);
  rst0 = false;
}

/// <summary>
/// Decorator node for id 42 wrapping the sequence Tick2, with TickAgent on the sender deciding.
/// Success runs the child and finishes when the child finishes. Failure resets the branch and
/// reports Success upward. Running keeps the decorator active and restarts the child whenever it
/// completes.
/// </summary>
Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
  rst1 = true;
  SetActiveComponent(1);
  // init1 is true only on the first tick after a reset, so the init step inside TickAgent runs
  // once per activation. The empty string and 0 are this node's fixed parameters.
  Behave.Runtime.BehaveResult result = sender.TickAgent(42,init1,sender,String.Empty,0f	);
  // Set after TickAgent returns, so the marker names this decorator even if code inside TickAgent
  // assigned a different one.
  sender.LastTickedDecorator = 42 /* WhileAlive */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick2(sender))
      {
        // The child finished while the decorator succeeded, so the whole branch resets and passes
        // the child's result up.
        case Behave.Runtime.BehaveResult.Success : Reset1(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      // The child is still running. Later ticks of this activation call TickAgent with init false.
      init1 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset1(sender);
      // A failing decorator is reported as Success, so the root sequence treats this branch as
      // done rather than failed and moves on to Tick14.
      return Behave.Runtime.BehaveResult.Success;
    default:
      // Any other result, in practice Running, keeps the decorator going. A finished child is
      // reset (Reset2 only, not Reset1), so it starts from its first step again on the next tick
      // while the decorator reports Running. Example: Tick2 succeeds, idx2 goes back to 0, and the
      // next tick evaluates Tick3 again.
      switch(Tick2(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset2(sender); break;
      }
      init1 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Per-node init flag: true until the decorator has been ticked once after a reset. Reset1 sets it
/// back.
/// </summary>
bool init1 = true;

bool rst1 = true;
/// <summary>
/// Sets init1 again so the next activation runs the init step, asks the sender to reset behaviour
/// 42, then resets the child sequence.
/// </summary>
void Reset1(Behave.Runtime.Tree sender) {
  if ( !rst1 ) return;
  init1 = true;
  // The reset goes through ResetAgent with the same id and parameters used for ticking, so reset
  // forwards or typed Reset methods see matching values.
  sender.ResetAgent(42,sender,String.Empty,0f);
  Reset2(sender);
  rst1 = false;
}

//Sequence
int idx2 = 0;
/// <summary>
/// Sequence under the WhileAlive decorator: the WhileNotCreative branch in Tick3, then subtree
/// Tick13. It follows the same index rules as Tick0: one child per tick, and a Failure aborts and
/// resets.
/// </summary>
Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
  rst2 = true;
  SetActiveComponent(2);
  Behave.Runtime.BehaveResult result;
  switch( idx2 )
  {
    case 0 : result = Tick3(sender); break;
    case 1 : result = Tick13(sender); break;
    default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
  }
  switch( result )
  {
    // Example: Tick3 succeeds with idx2 at 0, so idx2 becomes 1 and the result is Running; Tick13
    // is first evaluated on the next tick.
    case Behave.Runtime.BehaveResult.Success : idx2++; if (idx2 >= 2) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure : Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst2 = true;
/// <summary>
/// Returns idx2 to 0 and resets both children if this sequence ran since its last reset.
/// </summary>
void Reset2(Behave.Runtime.Tree sender) {
  if ( !rst2 ) return;
  idx2 = 0;
  Reset3(sender);
  Reset13(sender);
  rst2 = false;
}

/// <summary>
/// Decorator for id 47 around the sequence Tick4, with the same result mapping as Tick1. A Failure
/// from id 47 lets Tick2 go on to Tick13.
/// </summary>
Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
  rst3 = true;
  SetActiveComponent(3);
  Behave.Runtime.BehaveResult result = sender.TickAgent(47,init3,sender,String.Empty,0f	);
  sender.LastTickedDecorator = 47 /* WhileNotCreative */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick4(sender))
      {
        case Behave.Runtime.BehaveResult.Success : Reset3(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      init3 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset3(sender);
      return Behave.Runtime.BehaveResult.Success;
    // While id 47 keeps running, Tick4 loops: each time it finishes, it is reset and restarted on
    // the next tick.
    default:
      switch(Tick4(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset4(sender); break;
      }
      init3 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Init flag for id 47, set again by Reset3.
/// </summary>
bool init3 = true;

bool rst3 = true;
/// <summary>
/// Resets behaviour 47 through the sender, then the sequence Tick4 beneath it.
/// </summary>
void Reset3(Behave.Runtime.Tree sender) {
  if ( !rst3 ) return;
  init3 = true;
  sender.ResetAgent(47,sender,String.Empty,0f);
  Reset4(sender);
  rst3 = false;
}

//Sequence
int idx4 = 0;
/// <summary>
/// Sequence of the two range decorators: Tick5 (id 58) must report Success before Tick7 (id 54) is
/// tried.
/// </summary>
Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
  rst4 = true;
  SetActiveComponent(4);
  Behave.Runtime.BehaveResult result;
  switch( idx4 )
  {
    case 0 : result = Tick5(sender); break;
    case 1 : result = Tick7(sender); break;
    default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
  }
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : idx4++; if (idx4 >= 2) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure : Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst4 = true;
/// <summary>
/// Returns idx4 to 0 and resets both range decorators.
/// </summary>
void Reset4(Behave.Runtime.Tree sender) {
  if ( !rst4 ) return;
  idx4 = 0;
  Reset5(sender);
  Reset7(sender);
  rst4 = false;
}

/// <summary>
/// Decorator for id 58 with float parameter 20 around subtree ref6. When this tree is the sender,
/// ActiveFloatParameter reads 20 during the call.
/// </summary>
Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
  rst5 = true;
  SetActiveComponent(5);
  Behave.Runtime.BehaveResult result = sender.TickAgent(58,init5,sender,String.Empty,20f	);
  sender.LastTickedDecorator = 58 /* WhileTargetNotInRange */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick6(sender))
      {
        case Behave.Runtime.BehaveResult.Success : Reset5(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      init5 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset5(sender);
      return Behave.Runtime.BehaveResult.Success;
    // Running decorator with a finished subtree: Reset6 lets the subtree start fresh on the next
    // tick.
    default:
      switch(Tick6(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset6(sender); break;
      }
      init5 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Init flag for id 58, set again by Reset5.
/// </summary>
bool init5 = true;

bool rst5 = true;
/// <summary>
/// Passes 20 again on reset, so reset handlers see the same parameter as ticks.
/// </summary>
void Reset5(Behave.Runtime.Tree sender) {
  if ( !rst5 ) return;
  init5 = true;
  sender.ResetAgent(58,sender,String.Empty,20f);
  Reset6(sender);
  rst5 = false;
}

/// <summary>
/// Dedicated subtree instance for node 6. ref13 is a second, separate instance of the same class,
/// so the two nodes keep independent state.
/// </summary>
BTBehaviourLibraryT42 ref6 = new BTBehaviourLibraryT42();
/// <summary>
/// Reference node: ticks its own subtree with the sender's agent and data rather than this tree's
/// fields. A finished result leads to a reset and is passed up unchanged.
/// </summary>
Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
  rst6 = true;
  SetActiveComponent(6);
  // The sender is forwarded unchanged, so the subtree works against the same outer tree as this
  // node.
  Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : Reset6(sender); return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure : Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  // Running leaves the subtree in the middle of evaluation, and it resumes from its own state on
  // the next tick.
  return Behave.Runtime.BehaveResult.Running;
}

bool rst6 = true;
/// <summary>
/// Resets the subtree only if this node ran since its last reset, again passing the sender's agent
/// and data.
/// </summary>
void Reset6(Behave.Runtime.Tree sender) {
  if ( !rst6 ) return;
  ref6.Reset(sender.ActiveAgent,sender,sender.ActiveData);
  rst6 = false;
}

/// <summary>
/// Decorator for id 54 with float parameter 20 around the health sequence Tick8, using the same
/// result mapping as the other decorators.
/// </summary>
Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
  rst7 = true;
  SetActiveComponent(7);
  Behave.Runtime.BehaveResult result = sender.TickAgent(54,init7,sender,String.Empty,20f	);
  sender.LastTickedDecorator = 54 /* WhileTargetInRange */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick8(sender))
      {
        case Behave.Runtime.BehaveResult.Success : Reset7(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      init7 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset7(sender);
      return Behave.Runtime.BehaveResult.Success;
    // While id 54 keeps running, the health sequence is restarted each time it finishes.
    default:
      switch(Tick8(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset8(sender); break;
      }
      init7 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Init flag for id 54, set again by Reset7.
/// </summary>
bool init7 = true;

bool rst7 = true;
/// <summary>
/// Resets behaviour 54 with parameter 20, then the health sequence.
/// </summary>
void Reset7(Behave.Runtime.Tree sender) {
  if ( !rst7 ) return;
  init7 = true;
  sender.ResetAgent(54,sender,String.Empty,20f);
  Reset8(sender);
  rst7 = false;
}

//Sequence
int idx8 = 0;
/// <summary>
/// Sequence of Tick9 (id 45 around ref10) and Tick11 (id 48 around ref12). The second starts only
/// after the first reports Success.
/// </summary>
Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
  rst8 = true;
  SetActiveComponent(8);
  Behave.Runtime.BehaveResult result;
  switch( idx8 )
  {
    case 0 : result = Tick9(sender); break;
    case 1 : result = Tick11(sender); break;
    default: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
  }
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : idx8++; if (idx8 >= 2) { Reset8(sender); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure : Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst8 = true;
/// <summary>
/// Returns idx8 to 0 and resets both health decorators.
/// </summary>
void Reset8(Behave.Runtime.Tree sender) {
  if ( !rst8 ) return;
  idx8 = 0;
  Reset9(sender);
  Reset11(sender);
  rst8 = false;
}

/// <summary>
/// Decorator for id 45 with float parameter 0.5 wrapping subtree ref10. A Failure from id 45 counts
/// as Success, so Tick8 moves on to Tick11.
/// </summary>
Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
  rst9 = true;
  SetActiveComponent(9);
  Behave.Runtime.BehaveResult result = sender.TickAgent(45,init9,sender,String.Empty,0.5f	);
  sender.LastTickedDecorator = 45 /* WhileHealth */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick10(sender))
      {
        case Behave.Runtime.BehaveResult.Success : Reset9(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      init9 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset9(sender);
      return Behave.Runtime.BehaveResult.Success;
    // While id 45 keeps running, subtree ref10 is reset each time it finishes and starts over on
    // the next tick.
    default:
      switch(Tick10(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset10(sender); break;
      }
      init9 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Init flag for id 45, set again by Reset9.
/// </summary>
bool init9 = true;

bool rst9 = true;
/// <summary>
/// Resets behaviour 45 with parameter 0.5, then subtree ref10.
/// </summary>
void Reset9(Behave.Runtime.Tree sender) {
  if ( !rst9 ) return;
  init9 = true;
  sender.ResetAgent(45,sender,String.Empty,0.5f);
  Reset10(sender);
  rst9 = false;
}

/// <summary>
/// Subtree instance built with its parameterless constructor; node 10 is its only user in this
/// class.
/// </summary>
BTBehaviourLibraryT39 ref10 = new BTBehaviourLibraryT39();
/// <summary>
/// Reference node for ref10, with the same mapping as Tick6: a finished result resets the subtree
/// and is passed up, and Running is passed up without a reset.
/// </summary>
Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
  rst10 = true;
  SetActiveComponent(10);
  Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent,sender,sender.ActiveData);
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : Reset10(sender); return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure : Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst10 = true;
/// <summary>
/// Resets ref10 if node 10 ran since its last reset.
/// </summary>
void Reset10(Behave.Runtime.Tree sender) {
  if ( !rst10 ) return;
  ref10.Reset(sender.ActiveAgent,sender,sender.ActiveData);
  rst10 = false;
}

/// <summary>
/// Decorator for id 48 with float parameter 0.5 wrapping subtree ref12. It is reached only after
/// Tick9 has reported Success.
/// </summary>
Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
  rst11 = true;
  SetActiveComponent(11);
  Behave.Runtime.BehaveResult result = sender.TickAgent(48,init11,sender,String.Empty,0.5f	);
  sender.LastTickedDecorator = 48 /* WhileNotHealth */;
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success :
      switch(Tick12(sender))
      {
        case Behave.Runtime.BehaveResult.Success : Reset11(sender); return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure : Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
      }
      init11 = false;
      return Behave.Runtime.BehaveResult.Running;
    case Behave.Runtime.BehaveResult.Failure :
      Reset11(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      // While id 48 keeps running, subtree ref12 is reset each time it finishes and starts over on
      // the next tick.
      switch(Tick12(sender))
      {
        case Behave.Runtime.BehaveResult.Success :
        case Behave.Runtime.BehaveResult.Failure : Reset12(sender); break;
      }
      init11 = false;
      return Behave.Runtime.BehaveResult.Running;
  }

}
/// <summary>
/// Init flag for id 48, set again by Reset11.
/// </summary>
bool init11 = true;

bool rst11 = true;
/// <summary>
/// Resets behaviour 48 with parameter 0.5, then subtree ref12.
/// </summary>
void Reset11(Behave.Runtime.Tree sender) {
  if ( !rst11 ) return;
  init11 = true;
  sender.ResetAgent(48,sender,String.Empty,0.5f);
  Reset12(sender);
  rst11 = false;
}

/// <summary>
/// Subtree instance for node 12, created with its parameterless constructor.
/// </summary>
BTBehaviourLibraryT41 ref12 = new BTBehaviourLibraryT41();
/// <summary>
/// Reference node for ref12, using the same result mapping as Tick6.
/// </summary>
Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
  rst12 = true;
  SetActiveComponent(12);
  Behave.Runtime.BehaveResult result = ref12.Tick(sender.ActiveAgent,sender,sender.ActiveData);
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : Reset12(sender); return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure : Reset12(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst12 = true;
/// <summary>
/// Resets ref12 if node 12 ran since its last reset.
/// </summary>
void Reset12(Behave.Runtime.Tree sender) {
  if ( !rst12 ) return;
  ref12.Reset(sender.ActiveAgent,sender,sender.ActiveData);
  rst12 = false;
}

/// <summary>
/// Second BTBehaviourLibraryT42 instance, separate from ref6, so progress in one does not carry
/// into the other.
/// </summary>
BTBehaviourLibraryT42 ref13 = new BTBehaviourLibraryT42();
/// <summary>
/// Second child of sequence Tick2. It runs once the WhileNotCreative branch in Tick3 has reported
/// Success.
/// </summary>
Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
  rst13 = true;
  SetActiveComponent(13);
  Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : Reset13(sender); return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure : Reset13(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
}

bool rst13 = true;
/// <summary>
/// Resets ref13 if node 13 ran since its last reset.
/// </summary>
void Reset13(Behave.Runtime.Tree sender) {
  if ( !rst13 ) return;
  ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
  rst13 = false;
}

/// <summary>
/// Subtree instance for node 14, the second child of the root sequence.
/// </summary>
BTBehaviourLibraryT40 ref14 = new BTBehaviourLibraryT40();
/// <summary>
/// Reached only after Tick1 reports Success, which happens when the WhileAlive decorator fails or
/// its branch completes while the decorator succeeds.
/// </summary>
Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
  rst14 = true;
  SetActiveComponent(14);
  Behave.Runtime.BehaveResult result = ref14.Tick(sender.ActiveAgent,sender,sender.ActiveData);
  switch( result )
  {
    case Behave.Runtime.BehaveResult.Success : Reset14(sender); return Behave.Runtime.BehaveResult.Success;
    case Behave.Runtime.BehaveResult.Failure : Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
  }
  // Running from ref14 keeps idx0 at 1, so the root resumes here on the next tick.
  return Behave.Runtime.BehaveResult.Running;
}

bool rst14 = true;
/// <summary>
/// Last step of Reset0's cascade, resetting ref14 if the root's second child ran since its last
/// reset.
/// </summary>
void Reset14(Behave.Runtime.Tree sender) {
  if ( !rst14 ) return;
  ref14.Reset(sender.ActiveAgent,sender,sender.ActiveData);
  rst14 = false;
}

  #endregion
}
