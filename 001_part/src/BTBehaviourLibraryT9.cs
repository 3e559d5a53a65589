/*
 * Runs one fixed behaviour tree for an agent as a set of linked node methods. Tick records the
 * per-tick state and enters Tick0. Each TickN then does one of three things: it evaluates a
 * decorator or action by calling TickAgent on the sender tree with a node ID, it steps through its
 * children as a sequence, or it ticks an embedded tree held in a refN field. TickAgent runs the
 * delegates stored per node ID by the SetXForward methods or ReflectForwards, and otherwise falls
 * back to the agent's own Tick. The idxN, initN and rstN fields keep each node's progress between
 * ticks, and the ResetN methods rewind them from the root down.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryT9 : Tree {

/// <summary>Initializes a new instance of the <see cref="BTBehaviourLibraryT9"/> class.</summary>
//input: crosscompiled
internal BTBehaviourLibraryT9(IAgent agent, bool reflectAgent) {
  Core.Init();

  base.Init(agent);

  if (reflectAgent) {
    ReflectForwards(agent);
  }

}

/// <summary>Initializes a new instance of the <see cref="BTBehaviourLibraryT9"/> class.</summary>
internal BTBehaviourLibraryT9(IAgent agent) : this(agent, true) { }

/// <summary>Initializes a new instance of the <see cref="BTBehaviourLibraryT9"/> class.</summary>
internal BTBehaviourLibraryT9() {
  // Only Core.Init runs here. No agent is bound through base.Init and ReflectForwards is not
  // called, so every forward field starts null.
  Core.Init();
}

#region Private fields

/// <summary>
/// activeFloatParameter, activeStringParameter and activeID are written at the start of TickAgent
/// and ResetAgent and set back to 0, empty and -1 when TickAgent ends, so the matching properties
/// carry a node's values only while that node call is running.
/// </summary>
private float activeFloatParameter;
/// <summary>
/// activeAgent and activeData are assigned at the start of Tick and Reset and set back to null
/// before those methods return; the embedded-tree nodes read them through sender.ActiveAgent and
/// sender.ActiveData in between.
/// </summary>
private IAgent activeAgent;
private object activeData;
/// <summary>
/// Set by SetActiveComponent to the refN instance for components 6, 7, 8, 11, 19, 21 and 23, and to
/// null for any other component ID.
/// </summary>
private Tree activeReferenceTree;
/// <summary>
/// Starts at -1 and afterwards holds the number of the most recently entered node method. It is not
/// restored when a child returns to its parent, so after Tick1 has called Tick2 it still reads 2
/// rather than 1.
/// </summary>
private int activeComponent = -1;
private int activeID = -1;
/// <summary>
/// Taken from Resources.Time at the start of each Tick call, before any node runs.
/// </summary>
private float lastTickTime;
/// <summary>
/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever of
/// the two was assigned last.
/// </summary>
private int lastTicked;
private string activeStringParameter = string.Empty;
/// <summary>
/// activeContext, lastTickedAction and lastTickedDecorator all start at Unknown, and Reset sets
/// them back to Unknown after rewinding the nodes.
/// </summary>
private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
/// <summary>
/// True only between the start and end of Tick. Reset checks it and defers itself instead of
/// rewinding nodes that are still on the call stack.
/// </summary>
private bool tickActive;
/// <summary>
/// Set when Reset arrives during a tick. Tick reads it after clearing tickActive and runs the
/// deferred Reset then, so one pending reset is kept however many requests came in.
/// </summary>
private bool resetRequest;
/// <summary>
/// The last init flag handed to TickAgent, exposed through TickInit. TickAgent does not clear it at
/// the end, so it keeps that value until the next node call.
/// </summary>
private bool init;

/// <summary>
/// Each node ID has three delegates: the AIF/DIF field is stored by SetInitForward, the ATF/DTF
/// field by SetTickForward and the ARF/DRF field by SetResetForward. A null field makes TickAgent
/// or ResetAgent fall back to the agent. Of the action IDs, only 25 is ticked by this tree's own
/// node methods (in Tick22).
/// </summary>
private TickForward AIFStartAnimation;
private TickForward ATFStartAnimation;
private ResetForward ARFStartAnimation;
private TickForward AIFSeekTarget;
private TickForward ATFSeekTarget;
private ResetForward ARFSeekTarget;
private TickForward AIFStop;
private TickForward ATFStop;
private ResetForward ARFStop;
private TickForward AIFWait;
private TickForward ATFWait;
private ResetForward ARFWait;
private TickForward AIFWalkRandomDir;
private TickForward ATFWalkRandomDir;
private ResetForward ARFWalkRandomDir;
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
private TickForward AIFLookAtTarget;
private TickForward ATFLookAtTarget;
private ResetForward ARFLookAtTarget;
private TickForward AIFAttackWizard;
private TickForward ATFAttackWizard;
private ResetForward ARFAttackWizard;
private TickForward AIFSendMessage;
private TickForward ATFSendMessage;
private ResetForward ARFSendMessage;
/// <summary>
/// The decorator delegates follow the same three-field layout, keyed by the decorator IDs in the
/// SetXForward switches.
/// </summary>
private TickForward DIFDuration;
private TickForward DTFDuration;
private ResetForward DRFDuration;
private TickForward DIFIfRandom;
private TickForward DTFIfRandom;
private ResetForward DRFIfRandom;
private TickForward DIFWhileAlive;
private TickForward DTFWhileAlive;
private ResetForward DRFWhileAlive;
private TickForward DIFWhileTargetNotInRange;
private TickForward DTFWhileTargetNotInRange;
private ResetForward DRFWhileTargetNotInRange;
private TickForward DIFWhileTargetInRange;
private TickForward DTFWhileTargetInRange;
private ResetForward DRFWhileTargetInRange;
private TickForward DIFWhileNotCreative;
private TickForward DTFWhileNotCreative;
private ResetForward DRFWhileNotCreative;
private TickForward DIFWhileTargetIsPlayer;
private TickForward DTFWhileTargetIsPlayer;
private ResetForward DRFWhileTargetIsPlayer;
private TickForward DIFWhileTargetIsMob;
private TickForward DTFWhileTargetIsMob;
private ResetForward DRFWhileTargetIsMob;
private TickForward DIFWhileNotAngry;
private TickForward DTFWhileNotAngry;
private ResetForward DRFWhileNotAngry;
private TickForward DIFWhileAngry;
private TickForward DTFWhileAngry;
private ResetForward DRFWhileAngry;

/// <summary>
/// Each initN belongs to the decorator or action node method of the same number. While it is true,
/// that node's next TickAgent call passes init=true so the init forward runs. A Running result sets
/// it false, and the node's ResetN sets it back to true.
/// </summary>
private bool init1 = true;
private bool init3 = true;
private bool init5 = true;
/// <summary>
/// Each embedded-tree node owns its own instance, created together with this tree. ref7, ref11,
/// ref19 and ref23 are four separate BTBehaviourLibraryT13 objects, so their progress never mixes.
/// The number in each name matches the component ID that SetActiveComponent maps to it and the
/// TickN/ResetN pair that drives it.
/// </summary>
private BTBehaviourLibraryT10 ref6 = new BTBehaviourLibraryT10();
private BTBehaviourLibraryT13 ref7 = new BTBehaviourLibraryT13();
private BTBehaviourLibraryT11 ref8 = new BTBehaviourLibraryT11();
private bool init9 = true;
private bool init10 = true;
private BTBehaviourLibraryT13 ref11 = new BTBehaviourLibraryT13();
private bool init12 = true;
private bool init14 = true;
private bool init15 = true;
private bool init18 = true;
private BTBehaviourLibraryT13 ref19 = new BTBehaviourLibraryT13();
private bool init20 = true;
private BTBehaviourLibraryT12 ref21 = new BTBehaviourLibraryT12();
private bool init22 = true;
private BTBehaviourLibraryT13 ref23 = new BTBehaviourLibraryT13();

#endregion

/// <summary>Gets the list of actions in Behaviour library for this tree.</summary>
public override Type LibraryActions {
  get {
    // Returns the enum type that lists the action IDs, not a value of it.
    return typeof(BLBehaviourLibrary.ActionType);
  }
}

/// <summary>Gets a value indicating whether this instance is currently ticking, or waiting to return result.</summary>
public override bool TickActive {
  get {
    return tickActive;
  }
}

/// <summary>Gets or sets the active context.<para>Context is a user defined value, that is passed by forward from upper tree nodes, to the lower ones.</para></summary>
public override int ActiveContext {
  get {
    // The getter exposes the enum as a plain int for callers that only know the base Tree type.
    return (int)activeContext;
  }
  set {
    // The setter casts any int to ContextType without checking that it is a defined member; Reset
    // puts the value back to Unknown.
    activeContext = (BLBehaviourLibrary.ContextType)value;
  }
}

/// <summary>Gets the frequency of tree. If the value != 0, tree is ticking automatically, with specified frequency (times per second).<para>If the value == 0, it is intended to be ticked by user manually by calling tree.<see cref="Tree.Tick(IAgent)"/></para></summary>
public override float Frequency {
  get {
    // Fixed at 5, which is non-zero, so this tree takes the automatic-ticking path: five ticks per
    // second, one about every 0.2 seconds.
    return 5.0f;
  }
}

/// <summary>Gets the ID of the current node, that is now entering tick method.<para>This value is valid ONLY during TICK method</para><para>Valid values starts from 0.</para></summary>
public override int ActiveID {
  get {
    return activeID;
  }
}

/// <summary>Gets the string parameter passed to the tick of the current node as a parameter.<para>This value is valid ONLY during TICK method</para><para>Usually it is a string value that user has added in editor.</para><para>String value has to be in double quotes (\"string\") in editor.</para></summary>
public override string ActiveStringParameter {
  get {
    return activeStringParameter;
  }
}

/// <summary>Gets the number passed to the tick of the current node as a parameter.<para>This value is valid ONLY during TICK method</para><para>Usually it is a float/integer value that user has added in editor.</para></summary>
public override float ActiveFloatParameter {
  get {
    return activeFloatParameter;
  }
}

/// <summary>Gets the agent that is currently using the tree.<para>This value is valid ONLY during TICK method.</para></summary>
public override IAgent ActiveAgent {
  get {
    return activeAgent;
  }
}

/// <summary>Gets the data available for tree.<para>This value is valid ONLY during TICK method.</para></summary>
public override object ActiveData {
  get {
    return activeData;
  }
}

/// <summary>Gets the ID of last ticked node by generated tree.<para>Every node has unique ID, it is available in Editor.</para>This is an unique number associated with each leaf, root node or composite node.<para>This value is designed to get ID of last ticked leaf node.</para></summary>
public override int LastTicked {
  get {
    return lastTicked;
  }
}

/// <summary>Gets or sets the last ticked action ID by this tree. <para>Returns <see cref="BLBehaviourLibrary.ActionType"/></para></summary>
/// <param name="value"><see cref="BLBehaviourLibrary.ActionType"/></param>
public override int LastTickedAction {
  get {
    return (int)lastTickedAction;
  }
  // Besides storing the enum value, the setter overwrites lastTicked with the same number. Tick22
  // sets 25 here after ticking node 25, while the decorator nodes go through LastTickedDecorator,
  // so LastTicked ends up naming whichever node reported last.
  set {
    lastTickedAction = (BLBehaviourLibrary.ActionType)value;
    lastTicked = (int)lastTickedAction;
  }
}

/// <summary>Gets or sets the last ticked decorator ID by this tree.<para>Returns <see cref="BLBehaviourLibrary.DecoratorType"/></para></summary>
/// <param name="value"><see cref="BLBehaviourLibrary.DecoratorType"/></param>
public override int LastTickedDecorator {
  get {
    return (int)lastTickedDecorator;
  }
  set {
    // Mirrors the action setter: a decorator ID such as 42 or 58 also lands in lastTicked,
    // replacing any action ID stored before.
    lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
    lastTicked = (int)lastTickedDecorator;
  }
}

/// <summary>Gets the last tick time. This is a relative time to Time.time.</summary>
public override float LastTickTime {
  get {
    return lastTickTime;
  }
}

/// <summary>Gets the name of this tree as defined in editor.</summary>
public override string Name {
  get {
    // A fixed string; ToString below returns the same value.
    return @"MOB/AngelGhostsBehaviour";
  }
}

/// <summary>Returns a <see cref="System.String" /> that represents this tree.</summary>
/// <returns>A <see cref="System.String" /> that represents this tree.</returns>
public override string ToString() {
  return Name;
}

/// <summary>Gets the component ID of the active component. <para>You can use this value to find out in what component are you now.</para></summary>
public override int ActiveComponent {
  get {
    return activeComponent;
  }
}

/// <summary>Gets a value indicating whether the tree is ticking for first time since the tree tick was terminated with last result.<para>Read only.</para></summary>
public override bool TickInit {
  get {
    return init;
  }
}

/// <summary>Gets the active tree component.</summary>
public override Tree ActiveReferenceTree {
  get {
    return activeReferenceTree;
  }
}

/// <summary>Gets the data size, for which ID = 0.</summary>
public override int DataSize {
  get {
    return 758;
  }
}

/// <summary>Gets a value indicating whether debug mode is available (Editor only).</summary>
public override bool DebugAvailable {
  get {
    return false;
  }
}

/// <summary>Gets the asset data of the source asset.<para>This value might be overridden by assembly plugin, based on the need.</para></summary>
public override byte[] AssetData {
  get {
    // No source asset bytes are kept here; the getter returns null on every call.
    return null;
  }
}

/// <summary>Gets or sets a value indicating whether this <see cref="BTBehaviourLibraryT9" /> is plugged.</summary>
public override bool Plugged {
  get {
    // Always reports true; the setter discards the assigned value.
    return true;
  }
  set {
  }
}

/// <summary>Sets the active component.</summary>
/// <param name="id">The identifier.</param>
//input: crosscompiled
private void SetActiveComponent(int id) {
  // Called at the top of every TickN with that node's number, so ActiveComponent and
  // ActiveReferenceTree follow the walk through the tree. Only the seven embedded-tree components
  // have a reference. For example, SetActiveComponent(19) selects ref19, while
  // SetActiveComponent(18), a decorator node, clears the reference to null.
  activeComponent = id;
  switch (id) {
    case 6:
      activeReferenceTree = ref6;
      break;
    case 7:
      activeReferenceTree = ref7;
      break;
    case 8:
      activeReferenceTree = ref8;
      break;
    case 11:
      activeReferenceTree = ref11;
      break;
    case 19:
      activeReferenceTree = ref19;
      break;
    case 21:
      activeReferenceTree = ref21;
      break;
    case 23:
      activeReferenceTree = ref23;
      break;
    default:
      activeReferenceTree = null;
      break;
  }
}

/// <summary>Tick tree with specified agent.</summary>
/// <param name="sender">The tree that is calling tick method on this agent.</param>
/// <param name="agent">The agent to get ticked.</param>
/// <param name="data">The data that needs to be passed separately (rare use).</param>
//input: crosscompiled
public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
  // Order matters: the agent, the data and the time are set before Tick0, so every node method,
  // and the embedded trees that read sender.ActiveAgent, see them. They are cleared afterwards so
  // they stay valid only during the tick.
  tickActive = true;
  activeAgent = agent;
  activeData = data;
  lastTickTime = Resources.Time;

  // Tick0 returns Running while a node below is still working, and Success or Failure once the
  // root sequence completes or fails; that value goes back to the caller unchanged.
  BehaveResult result = Tick0(sender);

  activeData = null;
  activeAgent = null;
  // tickActive must drop before the deferred Reset is attempted; otherwise Reset would see an
  // active tick and only set resetRequest again.
  tickActive = false;
  if (resetRequest) Reset(agent, sender, data);
  return result;
}

/// <summary>Reset tree with specified agent.<para>This function should be used to clean-up any variables in nodes that are waiting to get executed.</para></summary>
/// <param name="sender">The tree that is calling tick method on this agent.</param>
/// <param name="agent">The agent to get reset.</param>
/// <param name="data">The data that needs to be passed separately (rare use).</param>
//input: crosscompiled
public override void Reset(IAgent agent, Tree sender, object data) {

  // A Reset issued while Tick is on the stack only records the request and returns. Tick runs it
  // once the walk has finished, so node fields are not rewound mid-walk.
  if (tickActive) {
    resetRequest = true;
    return;
  }
  resetRequest = false;
  activeAgent = agent;
  activeData = data;


  // Reset0 walks down through the nodes that ticked since their last reset, guided by the rstN
  // flags. Along the way it calls ResetAgent for decorator and action nodes and Reset on the
  // embedded trees.
  Reset0(sender);

  activeData = null;
  activeAgent = null;
  // After the walk, the last-ticked action, decorator and context go back to Unknown; lastTicked
  // itself is left as it was.
  lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
  activeContext = BLBehaviourLibrary.ContextType.Unknown;

}

/// <summary>Tick node with specified agent.</summary>
/// <param name="id">Unique node ID.</param>
/// <param name="init">If set to <c>true</c> it is the first tick since last node success.</param>
/// <param name="sender">The sender (tree that is calling tick).</param>
/// <param name="stringParameter">User added string parameter.</param>
/// <param name="floatParameter">User added float/integer parameter (cast to int if required).</param>
//input: crosscompiled
public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
  // Success is only a starting value: each listed case overwrites it, and the default case sets
  // Failure.
  BehaveResult result = BehaveResult.Success;
  activeID = id;
  // this.init is needed because the parameter named init hides the field.
  this.init = init;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  // Every case follows the same order. The init forward runs only when init is true, and a Failure
  // from it ends the node with Failure. Otherwise the tick forward, when set, supplies the result,
  // and without one the agent's own Tick is used. An init forward that returns Success or Running
  // does not end the call; the tick step still runs.
  switch (id) {
      case 8:
        //Action# DieEffect
        {
          // Worked case for node 8: init=true with an init forward returning Failure gives Failure
          // and skips the tick step. With init=false the init forward is skipped entirely, so it
          // runs once per node start rather than on every tick.
          if (init && AIFDieEffect != null) {

            if (AIFDieEffect(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          // This break leaves the switch, so the agent fallback below is reached only when no tick
          // forward is registered.
          if (ATFDieEffect != null) {
            result = ATFDieEffect(sender);
            break;
          }
          // Fallback when no tick forward is set: the sender tree's agent ticks with the sender,
          // and its result becomes the node's result.
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 24:
        //Action# SeekTarget
        {
          if (init && AIFSeekTarget != null) {

            if (AIFSeekTarget(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFSeekTarget != null) {
            result = ATFSeekTarget(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Node 58 is ticked from two tree positions: Tick10 with float parameter 30 and Tick18 with
      // 3. Both go through this one case and share the same three delegates, which can tell the
      // calls apart only through ActiveFloatParameter.
      case 58:
        //Decorator# WhileTargetNotInRange
        {
          if (init && DIFWhileTargetNotInRange != null) {

            if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileTargetNotInRange != null) {
            result = DTFWhileTargetNotInRange(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 27:
        //Action# StartAnimation
        {
          if (init && AIFStartAnimation != null) {

            if (AIFStartAnimation(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFStartAnimation != null) {
            result = ATFStartAnimation(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 29:
        //Action# Stop
        {
          if (init && AIFStop != null) {

            if (AIFStop(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFStop != null) {
            result = ATFStop(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 33:
        //Action# Wait
        {
          if (init && AIFWait != null) {

            if (AIFWait(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFWait != null) {
            result = ATFWait(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 34:
        //Action# WalkRandomDir
        {
          if (init && AIFWalkRandomDir != null) {

            if (AIFWalkRandomDir(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFWalkRandomDir != null) {
            result = ATFWalkRandomDir(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 19:
        //Action# NotifyDeath
        {
          if (init && AIFNotifyDeath != null) {

            if (AIFNotifyDeath(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFNotifyDeath != null) {
            result = ATFNotifyDeath(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 1:
        //Action# AdjustExperience
        {
          if (init && AIFAdjustExperience != null) {

            if (AIFAdjustExperience(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFAdjustExperience != null) {
            result = ATFAdjustExperience(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 7:
        //Action# Destroy
        {
          if (init && AIFDestroy != null) {

            if (AIFDestroy(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFDestroy != null) {
            result = ATFDestroy(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 18:
        //Action# LookAtTarget
        {
          if (init && AIFLookAtTarget != null) {

            if (AIFLookAtTarget(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFLookAtTarget != null) {
            result = ATFLookAtTarget(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 6:
        //Action# AttackWizard
        {
          if (init && AIFAttackWizard != null) {

            if (AIFAttackWizard(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFAttackWizard != null) {
            result = ATFAttackWizard(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Node 25 is the only action this tree ticks itself, from Tick22, with the string parameter
      // ChangeNameColor; the forwards can read that string through ActiveStringParameter.
      case 25:
        //Action# SendMessage
        {
          if (init && AIFSendMessage != null) {

            if (AIFSendMessage(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (ATFSendMessage != null) {
            result = ATFSendMessage(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Nodes 36 and 40 are not passed to TickAgent by any of this tree's own node methods. These
      // cases run only when a caller supplies those IDs.
      case 36:
        //Decorator# Duration
        {
          if (init && DIFDuration != null) {

            if (DIFDuration(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFDuration != null) {
            result = DTFDuration(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 40:
        //Decorator# IfRandom
        {
          if (init && DIFIfRandom != null) {

            if (DIFIfRandom(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFIfRandom != null) {
            result = DTFIfRandom(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 42:
        //Decorator# WhileAlive
        {
          if (init && DIFWhileAlive != null) {

            if (DIFWhileAlive(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileAlive != null) {
            result = DTFWhileAlive(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 47:
        //Decorator# WhileNotCreative
        {
          if (init && DIFWhileNotCreative != null) {

            if (DIFWhileNotCreative(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileNotCreative != null) {
            result = DTFWhileNotCreative(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 57:
        //Decorator# WhileTargetIsPlayer
        {
          if (init && DIFWhileTargetIsPlayer != null) {

            if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileTargetIsPlayer != null) {
            result = DTFWhileTargetIsPlayer(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 56:
        //Decorator# WhileTargetIsMob
        {
          if (init && DIFWhileTargetIsMob != null) {

            if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileTargetIsMob != null) {
            result = DTFWhileTargetIsMob(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Node 54 mirrors node 58: Tick5 passes 30 and Tick20 passes 3 as the float parameter, both
      // through this same case.
      case 54:
        //Decorator# WhileTargetInRange
        {
          if (init && DIFWhileTargetInRange != null) {

            if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileTargetInRange != null) {
            result = DTFWhileTargetInRange(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 46:
        //Decorator# WhileNotAngry
        {
          if (init && DIFWhileNotAngry != null) {

            if (DIFWhileNotAngry(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileNotAngry != null) {
            result = DTFWhileNotAngry(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 43:
        //Decorator# WhileAngry
        {
          if (init && DIFWhileAngry != null) {

            if (DIFWhileAngry(sender) == BehaveResult.Failure) {
              result = BehaveResult.Failure;
              break;
            }  
          }
          if (DTFWhileAngry != null) {
            result = DTFWhileAngry(sender);
            break;
          }
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
    default:
      // An ID without a case is logged and reported as Failure. Inside one of this tree's
      // decorator methods, that Failure makes the node report Success to its parent.
      Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      result = BehaveResult.Failure;
      break;
  }
  // These resets run on every exit from the switch, including the early breaks inside the cases,
  // so the parameters of one node call are not carried into the next.
  activeID = -1;
  this.activeStringParameter = string.Empty;
  this.activeFloatParameter = 0;
  return result;
}

/// <summary>Reset node with specified agent.<para>This function should be used to reset any leaf nodes.</para></summary>
/// <param name="id">Unique node ID.</param>
/// <param name="sender">The tree that is calling tick method on this agent.</param>
/// <param name="stringParameter">The string parameter.</param>
/// <param name="floatParameter">The float parameter.</param>
//input: crosscompiled
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
  // No init flag is involved in a reset; only the ID and the parameters are published for the
  // reset forward to read.
  activeID = id;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  // A registered reset forward replaces the default completely and returns at once. IDs without a
  // forward, and IDs with no case at all, fall through to the agent's Reset without any error,
  // unlike TickAgent, which logs unknown IDs.
  switch (id) {
    case 8:
      //Action# DieEffect
      if (ARFDieEffect != null) {
        ARFDieEffect(sender);
        activeID = -1;
        return;
      }
      break;
    case 24:
      //Action# SeekTarget
      if (ARFSeekTarget != null) {
        ARFSeekTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 58:
      //Decorator# WhileTargetNotInRange
      if (DRFWhileTargetNotInRange != null) {
        DRFWhileTargetNotInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 27:
      //Action# StartAnimation
      if (ARFStartAnimation != null) {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      break;
    case 29:
      //Action# Stop
      if (ARFStop != null) {
        ARFStop(sender);
        activeID = -1;
        return;
      }
      break;
    case 33:
      //Action# Wait
      if (ARFWait != null) {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      break;
    case 34:
      //Action# WalkRandomDir
      if (ARFWalkRandomDir != null) {
        ARFWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      break;
    case 19:
      //Action# NotifyDeath
      if (ARFNotifyDeath != null) {
        ARFNotifyDeath(sender);
        activeID = -1;
        return;
      }
      break;
    case 1:
      //Action# AdjustExperience
      if (ARFAdjustExperience != null) {
        ARFAdjustExperience(sender);
        activeID = -1;
        return;
      }
      break;
    case 7:
      //Action# Destroy
      if (ARFDestroy != null) {
        ARFDestroy(sender);
        activeID = -1;
        return;
      }
      break;
    case 18:
      //Action# LookAtTarget
      if (ARFLookAtTarget != null) {
        ARFLookAtTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 6:
      //Action# AttackWizard
      if (ARFAttackWizard != null) {
        ARFAttackWizard(sender);
        activeID = -1;
        return;
      }
      break;
    case 25:
      //Action# SendMessage
      if (ARFSendMessage != null) {
        ARFSendMessage(sender);
        activeID = -1;
        return;
      }
      break;
    case 36:
      //Decorator# Duration
      if (DRFDuration != null) {
        DRFDuration(sender);
        activeID = -1;
        return;
      }
      break;
    case 40:
      //Decorator# IfRandom
      if (DRFIfRandom != null) {
        DRFIfRandom(sender);
        activeID = -1;
        return;
      }
      break;
    case 42:
      //Decorator# WhileAlive
      if (DRFWhileAlive != null) {
        DRFWhileAlive(sender);
        activeID = -1;
        return;
      }
      break;
    case 47:
      //Decorator# WhileNotCreative
      if (DRFWhileNotCreative != null) {
        DRFWhileNotCreative(sender);
        activeID = -1;
        return;
      }
      break;
    case 57:
      //Decorator# WhileTargetIsPlayer
      if (DRFWhileTargetIsPlayer != null) {
        DRFWhileTargetIsPlayer(sender);
        activeID = -1;
        return;
      }
      break;
    case 56:
      //Decorator# WhileTargetIsMob
      if (DRFWhileTargetIsMob != null) {
        DRFWhileTargetIsMob(sender);
        activeID = -1;
        return;
      }
      break;
    case 54:
      //Decorator# WhileTargetInRange
      if (DRFWhileTargetInRange != null) {
        DRFWhileTargetInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 46:
      //Decorator# WhileNotAngry
      if (DRFWhileNotAngry != null) {
        DRFWhileNotAngry(sender);
        activeID = -1;
        return;
      }
      break;
    case 43:
      //Decorator# WhileAngry
      if (DRFWhileAngry != null) {
        DRFWhileAngry(sender);
        activeID = -1;
        return;
      }
      break;
  }

  //default:
  sender.ActiveAgent.Reset(sender);
  // End of the fallback path: after the agent's Reset, the node-call fields are cleared.
  activeID = -1;
  this.activeStringParameter = string.Empty;
  this.activeFloatParameter = 0;
}

/// <summary>Sets the initial forward of node with specified ID.</summary>
/// <param name="id">Unique node ID.</param>
/// <param name="init">The init forward delegate.</param>
//input: crosscompiled
public override bool SetInitForward(int id, TickForward init) {
  // Stores the delegate for a known node ID and returns true; an unknown ID returns false and
  // changes nothing. Passing null for a known ID clears the forward, so TickAgent then skips the
  // init step for that node.
  switch (id) {
    case 8:
      //Action# DieEffect
      AIFDieEffect = init;
      break;
    case 24:
      //Action# SeekTarget
      AIFSeekTarget = init;
      break;
    case 58:
      //Decorator# WhileTargetNotInRange
      DIFWhileTargetNotInRange = init;
      break;
    case 27:
      //Action# StartAnimation
      AIFStartAnimation = init;
      break;
    case 29:
      //Action# Stop
      AIFStop = init;
      break;
    case 33:
      //Action# Wait
      AIFWait = init;
      break;
    case 34:
      //Action# WalkRandomDir
      AIFWalkRandomDir = init;
      break;
    case 19:
      //Action# NotifyDeath
      AIFNotifyDeath = init;
      break;
    case 1:
      //Action# AdjustExperience
      AIFAdjustExperience = init;
      break;
    case 7:
      //Action# Destroy
      AIFDestroy = init;
      break;
    case 18:
      //Action# LookAtTarget
      AIFLookAtTarget = init;
      break;
    case 6:
      //Action# AttackWizard
      AIFAttackWizard = init;
      break;
    case 25:
      //Action# SendMessage
      AIFSendMessage = init;
      break;
    case 36:
      //Decorator# Duration
      DIFDuration = init;
      break;
    case 40:
      //Decorator# IfRandom
      DIFIfRandom = init;
      break;
    case 42:
      //Decorator# WhileAlive
      DIFWhileAlive = init;
      break;
    case 47:
      //Decorator# WhileNotCreative
      DIFWhileNotCreative = init;
      break;
    case 57:
      //Decorator# WhileTargetIsPlayer
      DIFWhileTargetIsPlayer = init;
      break;
    case 56:
      //Decorator# WhileTargetIsMob
      DIFWhileTargetIsMob = init;
      break;
    case 54:
      //Decorator# WhileTargetInRange
      DIFWhileTargetInRange = init;
      break;
    case 46:
      //Decorator# WhileNotAngry
      DIFWhileNotAngry = init;
      break;
    case 43:
      //Decorator# WhileAngry
      DIFWhileAngry = init;
      break;
    default:
      return false;
  }
  return true;
}

/// <summary>Sets the tick forward of node with specified ID.</summary>
/// <param name="id">Unique node ID.</param>
/// <param name="tick">The tick forward delegate.</param>
//input: crosscompiled
public override bool SetTickForward(int id, TickForward tick) {
  // Same IDs and the same return rule as SetInitForward. A null delegate here makes TickAgent fall
  // back to the agent's Tick for that node.
  switch (id) {
    case 8:
      //Action# DieEffect
      ATFDieEffect = tick;
      break;
    case 24:
      //Action# SeekTarget
      ATFSeekTarget = tick;
      break;
    case 58:
      //Decorator# WhileTargetNotInRange
      DTFWhileTargetNotInRange = tick;
      break;
    case 27:
      //Action# StartAnimation
      ATFStartAnimation = tick;
      break;
    case 29:
      //Action# Stop
      ATFStop = tick;
      break;
    case 33:
      //Action# Wait
      ATFWait = tick;
      break;
    case 34:
      //Action# WalkRandomDir
      ATFWalkRandomDir = tick;
      break;
    case 19:
      //Action# NotifyDeath
      ATFNotifyDeath = tick;
      break;
    case 1:
      //Action# AdjustExperience
      ATFAdjustExperience = tick;
      break;
    case 7:
      //Action# Destroy
      ATFDestroy = tick;
      break;
    case 18:
      //Action# LookAtTarget
      ATFLookAtTarget = tick;
      break;
    case 6:
      //Action# AttackWizard
      ATFAttackWizard = tick;
      break;
    case 25:
      //Action# SendMessage
      ATFSendMessage = tick;
      break;
    case 36:
      //Decorator# Duration
      DTFDuration = tick;
      break;
    case 40:
      //Decorator# IfRandom
      DTFIfRandom = tick;
      break;
    case 42:
      //Decorator# WhileAlive
      DTFWhileAlive = tick;
      break;
    case 47:
      //Decorator# WhileNotCreative
      DTFWhileNotCreative = tick;
      break;
    case 57:
      //Decorator# WhileTargetIsPlayer
      DTFWhileTargetIsPlayer = tick;
      break;
    case 56:
      //Decorator# WhileTargetIsMob
      DTFWhileTargetIsMob = tick;
      break;
    case 54:
      //Decorator# WhileTargetInRange
      DTFWhileTargetInRange = tick;
      break;
    case 46:
      //Decorator# WhileNotAngry
      DTFWhileNotAngry = tick;
      break;
    case 43:
      //Decorator# WhileAngry
      DTFWhileAngry = tick;
      break;
    default:
      return false;
  }
  return true;
}

/// <summary>Sets the reset forward of node with specified ID.</summary>
/// <param name="id">Unique node ID.</param>
/// <param name="reset">The reset forward delegate.</param>
//input: crosscompiled
public override bool SetResetForward(int id, ResetForward reset) {
  // Same IDs and the same return rule as SetInitForward. A null delegate here makes ResetAgent
  // fall back to the agent's Reset for that node.
  switch (id) {
    case 8:
      //Action# DieEffect
      ARFDieEffect = reset;
      break;
    case 24:
      //Action# SeekTarget
      ARFSeekTarget = reset;
      break;
    case 58:
      //Decorator# WhileTargetNotInRange
      DRFWhileTargetNotInRange = reset;
      break;
    case 27:
      //Action# StartAnimation
      ARFStartAnimation = reset;
      break;
    case 29:
      //Action# Stop
      ARFStop = reset;
      break;
    case 33:
      //Action# Wait
      ARFWait = reset;
      break;
    case 34:
      //Action# WalkRandomDir
      ARFWalkRandomDir = reset;
      break;
    case 19:
      //Action# NotifyDeath
      ARFNotifyDeath = reset;
      break;
    case 1:
      //Action# AdjustExperience
      ARFAdjustExperience = reset;
      break;
    case 7:
      //Action# Destroy
      ARFDestroy = reset;
      break;
    case 18:
      //Action# LookAtTarget
      ARFLookAtTarget = reset;
      break;
    case 6:
      //Action# AttackWizard
      ARFAttackWizard = reset;
      break;
    case 25:
      //Action# SendMessage
      ARFSendMessage = reset;
      break;
    case 36:
      //Decorator# Duration
      DRFDuration = reset;
      break;
    case 40:
      //Decorator# IfRandom
      DRFIfRandom = reset;
      break;
    case 42:
      //Decorator# WhileAlive
      DRFWhileAlive = reset;
      break;
    case 47:
      //Decorator# WhileNotCreative
      DRFWhileNotCreative = reset;
      break;
    case 57:
      //Decorator# WhileTargetIsPlayer
      DRFWhileTargetIsPlayer = reset;
      break;
    case 56:
      //Decorator# WhileTargetIsMob
      DRFWhileTargetIsMob = reset;
      break;
    case 54:
      //Decorator# WhileTargetInRange
      DRFWhileTargetInRange = reset;
      break;
    case 46:
      //Decorator# WhileNotAngry
      DRFWhileNotAngry = reset;
      break;
    case 43:
      //Decorator# WhileAngry
      DRFWhileAngry = reset;
      break;
    default:
      return false;
  }
  return true;
}

/// <summary>
/// Does nothing for a null target. Otherwise each of the 22 node IDs is passed to the
/// three-argument ReflectForwards overload, paired with a string made of the node's label and an
/// Action or Decorator suffix. The IDs are the same ones that appear in the SetXForward switches.
/// </summary>
public override void ReflectForwards(object target) {
  if (target != null) {
    ReflectForwards(target, 27, "StartAnimationAction");
    ReflectForwards(target, 24, "SeekTargetAction");
    ReflectForwards(target, 29, "StopAction");
    ReflectForwards(target, 33, "WaitAction");
    ReflectForwards(target, 34, "WalkRandomDirAction");
    ReflectForwards(target, 8, "DieEffectAction");
    ReflectForwards(target, 19, "NotifyDeathAction");
    ReflectForwards(target, 1, "AdjustExperienceAction");
    ReflectForwards(target, 7, "DestroyAction");
    ReflectForwards(target, 18, "LookAtTargetAction");
    ReflectForwards(target, 6, "AttackWizardAction");
    ReflectForwards(target, 25, "SendMessageAction");
    ReflectForwards(target, 36, "DurationDecorator");
    ReflectForwards(target, 40, "IfRandomDecorator");
    ReflectForwards(target, 42, "WhileAliveDecorator");
    ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
    ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
    ReflectForwards(target, 47, "WhileNotCreativeDecorator");
    ReflectForwards(target, 57, "WhileTargetIsPlayerDecorator");
    ReflectForwards(target, 56, "WhileTargetIsMobDecorator");
    ReflectForwards(target, 46, "WhileNotAngryDecorator");
    ReflectForwards(target, 43, "WhileAngryDecorator");
  } 
}

/// <summary>Clears forwards on given target. Call this function when you have some type change and agent isn't valid for given tree any more.
/// <para>If your type has changed, be sure to <see cref="Behave.Runtime.Tree.ReflectForwards(object)">ReflectForwards</see> it again after forwards cleanup.</para></summary>
/// <param name="target">The target.</param>
public override void ResetForwards(object target) {
  // Passes each of the 66 forward fields, three for each of the 22 node IDs, by reference to
  // Resources.ClearDelegate together with the target.
  Resources.ClearDelegate(ref AIFStartAnimation, target);
  Resources.ClearDelegate(ref ATFStartAnimation, target);
  Resources.ClearDelegate(ref ARFStartAnimation, target);
  Resources.ClearDelegate(ref AIFSeekTarget, target);
  Resources.ClearDelegate(ref ATFSeekTarget, target);
  Resources.ClearDelegate(ref ARFSeekTarget, target);
  Resources.ClearDelegate(ref AIFStop, target);
  Resources.ClearDelegate(ref ATFStop, target);
  Resources.ClearDelegate(ref ARFStop, target);
  Resources.ClearDelegate(ref AIFWait, target);
  Resources.ClearDelegate(ref ATFWait, target);
  Resources.ClearDelegate(ref ARFWait, target);
  Resources.ClearDelegate(ref AIFWalkRandomDir, target);
  Resources.ClearDelegate(ref ATFWalkRandomDir, target);
  Resources.ClearDelegate(ref ARFWalkRandomDir, target);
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
  Resources.ClearDelegate(ref AIFLookAtTarget, target);
  Resources.ClearDelegate(ref ATFLookAtTarget, target);
  Resources.ClearDelegate(ref ARFLookAtTarget, target);
  Resources.ClearDelegate(ref AIFAttackWizard, target);
  Resources.ClearDelegate(ref ATFAttackWizard, target);
  Resources.ClearDelegate(ref ARFAttackWizard, target);
  Resources.ClearDelegate(ref AIFSendMessage, target);
  Resources.ClearDelegate(ref ATFSendMessage, target);
  Resources.ClearDelegate(ref ARFSendMessage, target);
  Resources.ClearDelegate(ref DIFDuration, target);
  Resources.ClearDelegate(ref DTFDuration, target);
  Resources.ClearDelegate(ref DRFDuration, target);
  Resources.ClearDelegate(ref DIFIfRandom, target);
  Resources.ClearDelegate(ref DTFIfRandom, target);
  Resources.ClearDelegate(ref DRFIfRandom, target);
  Resources.ClearDelegate(ref DIFWhileAlive, target);
  Resources.ClearDelegate(ref DTFWhileAlive, target);
  Resources.ClearDelegate(ref DRFWhileAlive, target);
  Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
  Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
  Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
  Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
  Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
  Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
  Resources.ClearDelegate(ref DIFWhileNotCreative, target);
  Resources.ClearDelegate(ref DTFWhileNotCreative, target);
  Resources.ClearDelegate(ref DRFWhileNotCreative, target);
  Resources.ClearDelegate(ref DIFWhileTargetIsPlayer, target);
  Resources.ClearDelegate(ref DTFWhileTargetIsPlayer, target);
  Resources.ClearDelegate(ref DRFWhileTargetIsPlayer, target);
  Resources.ClearDelegate(ref DIFWhileTargetIsMob, target);
  Resources.ClearDelegate(ref DTFWhileTargetIsMob, target);
  Resources.ClearDelegate(ref DRFWhileTargetIsMob, target);
  Resources.ClearDelegate(ref DIFWhileNotAngry, target);
  Resources.ClearDelegate(ref DTFWhileNotAngry, target);
  Resources.ClearDelegate(ref DRFWhileNotAngry, target);
  Resources.ClearDelegate(ref DIFWhileAngry, target);
  Resources.ClearDelegate(ref DTFWhileAngry, target);
  Resources.ClearDelegate(ref DRFWhileAngry, target);
}

/// <summary>
/// Per-node state for the sequence nodes 0, 2, 4, 13, 16 and 17: idxN is the index of the child to
/// tick next. It starts at 0 and is set back to 0 by ResetN.
/// </summary>
private int idx0;
/// <summary>
/// rstN is set at the start of TickN and cleared at the end of ResetN, and ResetN returns at once
/// while it is false. A reset therefore touches only nodes that ticked since they were last reset,
/// and a repeated reset does nothing.
/// </summary>
private bool rst0;
private bool rst1;private int idx2;
private bool rst2;
private bool rst3;private int idx4;
private bool rst4;
private bool rst5;
private bool rst6;
private bool rst7;
private bool rst8;
private bool rst9;
private bool rst10;
private bool rst11;
private bool rst12;private int idx13;
private bool rst13;
private bool rst14;
private bool rst15;private int idx16;
private bool rst16;private int idx17;
private bool rst17;
private bool rst18;
private bool rst19;
private bool rst20;
private bool rst21;
private bool rst22;
private bool rst23;//BehaveBackAssembler: TIC method
/// <summary>
/// Root sequence over two children: Tick1, the decorator on node 42, and Tick8, the embedded ref8
/// tree.
/// </summary>
private BehaveResult Tick0(Tree sender) {
  rst0 = true;
SetActiveComponent(0);

BehaveResult r0;
// idx0 picks the child to tick; an index outside 0 and 1 resets the node and counts as Success.
switch (idx0) {
  case 0:
    r0 = Tick1(sender);
    break;
  case 1:
    r0 = Tick8(sender);
    break;
  default:
    Reset0(sender);
    return BehaveResult.Success;
}

switch (r0) {
  case BehaveResult.Success:
    // After Tick1 succeeds, idx0 becomes 1 and the node returns Running, so Tick8 is first ticked
    // on the next call. After Tick8 succeeds, idx0 reaches 2, the node resets, and the whole tree
    // reports Success.
    idx0++;
    if (idx0 >= 2) {
      Reset0(sender);
      return BehaveResult.Success;
    }switch (idx0 - 1) {
    case 1: 
      return Tick0(sender); }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    // Any child Failure resets the root, setting idx0 back to 0, so the next tick starts again
    // from Tick1.
    Reset0(sender);
    return BehaveResult.Failure;
}
// Reached when the child is still Running; idx0 stays put so the same child continues next time.
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset0(Tree sender) {
  // Resets both children, not only the active one; their own rst flags make the call do nothing
  // for a child that has not ticked.
  if (!rst0) return;
  idx0 = 0;
Reset1(sender); Reset8(sender); rst0 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick1(Tree sender) {
  // Decorator node pattern, shared by every decorator TickN here: the TickAgent result for node 42
  // decides what happens to the single child Tick2, and LastTickedDecorator records the ID.
  rst1 = true;
SetActiveComponent(1);
    BehaveResult result1 = sender.TickAgent(42, init1, sender, string.Empty, 0f);sender.LastTickedDecorator = 42;
switch (result1) {
  // Success from the decorator: the child ticks once and its outcome passes through. A finished
  // child resets the decorator too, while a running child sets init1 false so the decorator's init
  // forward is not run again.
  case BehaveResult.Success: {
    switch (Tick2(sender)) {
      case BehaveResult.Success:
        Reset1(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Failure;
      default:
        init1 = false;
        return BehaveResult.Running;
    } }
  // Failure from the decorator ends the node, but the parent sees Success, so the root sequence
  // moves on to Tick8 instead of failing.
  case BehaveResult.Failure: {
    Reset1(sender); 
    return BehaveResult.Success;
  }
  // Running from the decorator: the child ticks, and when it finishes with either result only the
  // child is reset, so it starts over on the next tick while this node keeps reporting Running.
  // Example: if node 42 reports Running for three ticks and Tick2 finishes on the second, Tick2
  // starts afresh on the third.
  default: {
    BehaveResult _r1_0 = Tick2(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset2(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init1 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset1(Tree sender) {
  // Rewinds this node: init1 goes back to true so the next TickAgent call gets init=true, then the
  // agent-side reset for node 42 runs with the parameters the tick used, then the child is reset.
  if (!rst1) return;
  init1 = true;
  sender.ResetAgent(42, sender, string.Empty, 0f);
Reset2(sender); rst1 = false;}

//BehaveBackAssembler: TIC method
private BehaveResult Tick2(Tree sender) {
  // Sequence of Tick3 and then the ref7 tree. Like the root, it returns Running after the first
  // child succeeds, so Tick7 starts on a later tick.
  rst2 = true;
SetActiveComponent(2);

BehaveResult r2;
switch (idx2) {
  case 0:
    r2 = Tick3(sender);
    break;
  case 1:
    r2 = Tick7(sender);
    break;
  default:
    Reset2(sender);
    return BehaveResult.Success;
}

switch (r2) {
  case BehaveResult.Success:
    // There are two children, so reaching 2 means both succeeded, and the node resets itself
    // before reporting Success.
    idx2++;
    if (idx2 >= 2) {
      Reset2(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    Reset2(sender);
    return BehaveResult.Failure;
}
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset2(Tree sender) {
  if (!rst2) return;
  idx2 = 0;
Reset3(sender); Reset7(sender); rst2 = false;}

//BehaveBackAssembler: TIC method
private BehaveResult Tick3(Tree sender) {
  // Same decorator pattern as Tick1, on node 47, over Tick4.
  rst3 = true;
SetActiveComponent(3);
    BehaveResult result1 = sender.TickAgent(47, init3, sender, string.Empty, 0f);sender.LastTickedDecorator = 47;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick4(sender)) {
      case BehaveResult.Success:
        Reset3(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset3(sender);
        return BehaveResult.Failure;
      default:
        init3 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset3(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick4(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset4(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init3 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset3(Tree sender) {
  if (!rst3) return;
  init3 = true;
  sender.ResetAgent(47, sender, string.Empty, 0f);
Reset4(sender); rst3 = false;}

//BehaveBackAssembler: TIC method
private BehaveResult Tick4(Tree sender) {
  // Sequence of two decorator nodes: 57 in Tick9 and 56 in Tick12.
  rst4 = true;
SetActiveComponent(4);

BehaveResult r3;
switch (idx4) {
  case 0:
    r3 = Tick9(sender);
    break;
  case 1:
    r3 = Tick12(sender);
    break;
  default:
    Reset4(sender);
    return BehaveResult.Success;
}

switch (r3) {
  case BehaveResult.Success:
    // Unlike the other sequences, success of the first child re-enters Tick4 at once. Trace: Tick9
    // succeeds, idx4 becomes 1, and Tick4 runs again and ticks Tick12 in the same call. If Tick12
    // also succeeds, idx4 becomes 2, and the node resets and returns Success, all within one tick.
    idx4++;
    if (idx4 >= 2) {
      Reset4(sender);
      return BehaveResult.Success;
    }switch (idx4 - 1) {
    case 0: 
      return Tick4(sender); case 1: 
      return Tick4(sender); }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    Reset4(sender);
    return BehaveResult.Failure;
}
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset4(Tree sender) {
  // idx4 returns to 0 so the next run starts with Tick9 again.
  if (!rst4) return;
  idx4 = 0;
Reset9(sender); Reset12(sender); rst4 = false;}

//BehaveBackAssembler: TIC method
private BehaveResult Tick5(Tree sender) {
  // Decorator pattern on node 54 with float parameter 30, over the ref6 tree. Reset5 passes the
  // same parameter so the reset forward sees the values the tick used.
  rst5 = true;
SetActiveComponent(5);
    BehaveResult result1 = sender.TickAgent(54, init5, sender, string.Empty, 30f);sender.LastTickedDecorator = 54;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick6(sender)) {
      case BehaveResult.Success:
        Reset5(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset5(sender);
        return BehaveResult.Failure;
      default:
        init5 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset5(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick6(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset6(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init5 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset5(Tree sender) {
  if (!rst5) return;
  init5 = true;
  sender.ResetAgent(54, sender, string.Empty, 30f);
Reset6(sender); rst5 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick6(Tree sender) {
  // Embedded-tree node pattern, shared by Tick7, Tick8, Tick11, Tick19, Tick21 and Tick23: the
  // refN tree is ticked with the sender's active agent and data, and a finished result resets that
  // tree before passing the result up.
  rst6 = true;
SetActiveComponent(6);
  BehaveResult result1 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset6(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset6(sender); 
    return BehaveResult.Failure;
  }
  // Running leaves ref6 untouched so it resumes where it stopped on the next tick.
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset6(Tree sender) {
  // The embedded tree is reset only if this node ticked it since the last reset, using the
  // sender's current agent and data.
  if (!rst6) return;
  ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst6 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick7(Tree sender) {
  rst7 = true;
SetActiveComponent(7);
  BehaveResult result1 = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset7(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset7(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset7(Tree sender) {
  if (!rst7) return;
  ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst7 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick8(Tree sender) {
  // Second child of the root; a Success here completes the root sequence.
  rst8 = true;
SetActiveComponent(8);
  BehaveResult result1 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset8(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset8(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset8(Tree sender) {
  if (!rst8) return;
  ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst8 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick9(Tree sender) {
  // Decorator node 57 over the three-child sequence Tick13.
  rst9 = true;
SetActiveComponent(9);
    BehaveResult result1 = sender.TickAgent(57, init9, sender, string.Empty, 0f);sender.LastTickedDecorator = 57;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick13(sender)) {
      case BehaveResult.Success:
        Reset9(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset9(sender);
        return BehaveResult.Failure;
      default:
        init9 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset9(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick13(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset13(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init9 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset9(Tree sender) {
  if (!rst9) return;
  init9 = true;
  sender.ResetAgent(57, sender, string.Empty, 0f);
Reset13(sender); rst9 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick10(Tree sender) {
  // Decorator node 58 with float parameter 30, over the ref11 tree; it is the first child of
  // Tick17.
  rst10 = true;
SetActiveComponent(10);
    BehaveResult result1 = sender.TickAgent(58, init10, sender, string.Empty, 30f);sender.LastTickedDecorator = 58;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick11(sender)) {
      case BehaveResult.Success:
        Reset10(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset10(sender);
        return BehaveResult.Failure;
      default:
        init10 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset10(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick11(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset11(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init10 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset10(Tree sender) {
  if (!rst10) return;
  init10 = true;
  sender.ResetAgent(58, sender, string.Empty, 30f);
Reset11(sender); rst10 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick11(Tree sender) {
  rst11 = true;
SetActiveComponent(11);
  BehaveResult result1 = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset11(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset11(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset11(Tree sender) {
  if (!rst11) return;
  ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst11 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick12(Tree sender) {
  // Decorator node 56 over the ref23 tree; it is the second child of Tick4.
  rst12 = true;
SetActiveComponent(12);
    BehaveResult result1 = sender.TickAgent(56, init12, sender, string.Empty, 0f);sender.LastTickedDecorator = 56;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick23(sender)) {
      case BehaveResult.Success:
        Reset12(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset12(sender);
        return BehaveResult.Failure;
      default:
        init12 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset12(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick23(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset23(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init12 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset12(Tree sender) {
  if (!rst12) return;
  init12 = true;
  sender.ResetAgent(56, sender, string.Empty, 0f);
Reset23(sender); rst12 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick13(Tree sender) {
  // Three-child sequence, one child per tick: Tick14 (node 46), Tick22 (action 25), Tick15 (node
  // 43).
  rst13 = true;
SetActiveComponent(13);

BehaveResult r9;
switch (idx13) {
  case 0:
    r9 = Tick14(sender);
    break;
  case 1:
    r9 = Tick22(sender);
    break;
  case 2:
    r9 = Tick15(sender);
    break;
  default:
    Reset13(sender);
    return BehaveResult.Success;
}

switch (r9) {
  case BehaveResult.Success:
    // Trace: Tick14 succeeds, idx13 becomes 1, and the node returns Running. On the next tick
    // Tick22 succeeds, idx13 becomes 2, Running. On the next tick Tick15 succeeds and idx13
    // becomes 3, which is at least 3, so the node resets and returns Success. A Failure at any
    // step resets idx13 to 0.
    idx13++;
    if (idx13 >= 3) {
      Reset13(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    Reset13(sender);
    return BehaveResult.Failure;
}
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset13(Tree sender) {
  // Resets all three children; any that did not tick since their last reset return at once.
  if (!rst13) return;
  idx13 = 0;
Reset14(sender); Reset22(sender); Reset15(sender); rst13 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick14(Tree sender) {
  // Decorator node 46 over the Tick16 sequence.
  rst14 = true;
SetActiveComponent(14);
    BehaveResult result1 = sender.TickAgent(46, init14, sender, string.Empty, 0f);sender.LastTickedDecorator = 46;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick16(sender)) {
      case BehaveResult.Success:
        Reset14(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset14(sender);
        return BehaveResult.Failure;
      default:
        init14 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset14(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick16(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset16(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init14 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset14(Tree sender) {
  if (!rst14) return;
  init14 = true;
  sender.ResetAgent(46, sender, string.Empty, 0f);
Reset16(sender); rst14 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick15(Tree sender) {
  // Decorator node 43 over the Tick17 sequence.
  rst15 = true;
SetActiveComponent(15);
    BehaveResult result1 = sender.TickAgent(43, init15, sender, string.Empty, 0f);sender.LastTickedDecorator = 43;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick17(sender)) {
      case BehaveResult.Success:
        Reset15(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset15(sender);
        return BehaveResult.Failure;
      default:
        init15 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset15(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick17(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset17(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init15 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset15(Tree sender) {
  if (!rst15) return;
  init15 = true;
  sender.ResetAgent(43, sender, string.Empty, 0f);
Reset17(sender); rst15 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick16(Tree sender) {
  // Sequence of the node-58 decorator in Tick18 and the node-54 decorator in Tick20, both with
  // float parameter 3.
  rst16 = true;
SetActiveComponent(16);

BehaveResult r15;
switch (idx16) {
  case 0:
    r15 = Tick18(sender);
    break;
  case 1:
    r15 = Tick20(sender);
    break;
  default:
    Reset16(sender);
    return BehaveResult.Success;
}

switch (r15) {
  case BehaveResult.Success:
    idx16++;
    if (idx16 >= 2) {
      Reset16(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    Reset16(sender);
    return BehaveResult.Failure;
}
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset16(Tree sender) {
  if (!rst16) return;
  idx16 = 0;
Reset18(sender); Reset20(sender); rst16 = false;}

//BehaveBackAssembler: TIC method
private BehaveResult Tick17(Tree sender) {
  // Sequence of Tick10 (node 58) and Tick5 (node 54). It has the same shape as Tick16, but passes
  // parameter 30 and drives different embedded trees.
  rst17 = true;
SetActiveComponent(17);

BehaveResult r17;
switch (idx17) {
  case 0:
    r17 = Tick10(sender);
    break;
  case 1:
    r17 = Tick5(sender);
    break;
  default:
    Reset17(sender);
    return BehaveResult.Success;
}

switch (r17) {
  case BehaveResult.Success:
    idx17++;
    if (idx17 >= 2) {
      Reset17(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  case BehaveResult.Failure:
    Reset17(sender);
    return BehaveResult.Failure;
}
return BehaveResult.Running;}

//BehaveBackAssembler: RST method
private void Reset17(Tree sender) {
  if (!rst17) return;
  idx17 = 0;
Reset10(sender); Reset5(sender); rst17 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick18(Tree sender) {
  // Node 58 again, now with float parameter 3. Its initN and rstN are kept per tree position, so
  // this node's state is separate from Tick10's even though TickAgent sends both to the same
  // delegates.
  rst18 = true;
SetActiveComponent(18);
    BehaveResult result1 = sender.TickAgent(58, init18, sender, string.Empty, 3f);sender.LastTickedDecorator = 58;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick19(sender)) {
      case BehaveResult.Success:
        Reset18(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset18(sender);
        return BehaveResult.Failure;
      default:
        init18 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset18(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick19(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset19(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init18 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset18(Tree sender) {
  if (!rst18) return;
  init18 = true;
  sender.ResetAgent(58, sender, string.Empty, 3f);
Reset19(sender); rst18 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick19(Tree sender) {
  rst19 = true;
SetActiveComponent(19);
  BehaveResult result1 = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset19(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset19(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset19(Tree sender) {
  if (!rst19) return;
  ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst19 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick20(Tree sender) {
  // Node 54 with float parameter 3, over the ref21 tree.
  rst20 = true;
SetActiveComponent(20);
    BehaveResult result1 = sender.TickAgent(54, init20, sender, string.Empty, 3f);sender.LastTickedDecorator = 54;
switch (result1) {
  case BehaveResult.Success: {
    switch (Tick21(sender)) {
      case BehaveResult.Success:
        Reset20(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset20(sender);
        return BehaveResult.Failure;
      default:
        init20 = false;
        return BehaveResult.Running;
    } }
  case BehaveResult.Failure: {
    Reset20(sender); 
    return BehaveResult.Success;
  }
  default: {
    BehaveResult _r1_0 = Tick21(sender);
switch (_r1_0) {
  case BehaveResult.Success:
    Reset21(sender);
    break;
  case BehaveResult.Failure:
    goto case BehaveResult.Success;
}
init20 = false;
    
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset20(Tree sender) {
  if (!rst20) return;
  init20 = true;
  sender.ResetAgent(54, sender, string.Empty, 3f);
Reset21(sender); rst20 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick21(Tree sender) {
  rst21 = true;
SetActiveComponent(21);
  BehaveResult result1 = ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset21(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset21(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset21(Tree sender) {
  if (!rst21) return;
  ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst21 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick22(Tree sender) {
  // Action node pattern: TickAgent on node 25 with the string parameter, and LastTickedAction
  // records the ID.
  rst22 = true;
SetActiveComponent(22);
    BehaveResult result1 = sender.TickAgent(25, init22, sender, "ChangeNameColor", 0f);sender.LastTickedAction = 25;
    // init22 follows the result directly. Running makes it false, so the next tick skips the init
    // forward; Success or Failure makes it true, so a fresh start gets init=true.
    init22 = result1 != BehaveResult.Running;
switch (result1) {
  case BehaveResult.Success: {
    Reset22(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset22(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset22(Tree sender) {
  // Resets the action with the same string parameter it was ticked with.
  if (!rst22) return;
  init22 = true;
  sender.ResetAgent(25, sender, "ChangeNameColor", 0f);
rst22 = false;}
//BehaveBackAssembler: TIC method
private BehaveResult Tick23(Tree sender) {
  // Last embedded-tree node, ref23, under decorator node 56.
  rst23 = true;
SetActiveComponent(23);
  BehaveResult result1 = ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);switch (result1) {
  case BehaveResult.Success: {
    Reset23(sender); 
    return BehaveResult.Success;
  }
  case BehaveResult.Failure: {
    Reset23(sender); 
    return BehaveResult.Failure;
  }
  default: {
    return BehaveResult.Running;
    }
}}

//BehaveBackAssembler: RST method
private void Reset23(Tree sender) {
  // Skipped when Tick23 has not run since the last reset, leaving ref23 as it is.
  if (!rst23) return;
  ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst23 = false;}
}
