/*
 * Drives one fixed behaviour tree for an agent. Tick starts at Tick0 and walks a hard-coded chain
 * of sequence, decorator, action and reference nodes down to Tick15. Each decorator or action step
 * is handed by numeric id to the sender tree's TickAgent and ResetAgent. TickAgent picks a
 * forwarded delegate for that id, then a matching method on BABehaviourLibrary_BehaviourImpl, then
 * the agent's generic Tick. Per-node progress is kept in the idxN, initN and rstN fields, so each
 * Tick resumes where the previous one stopped. Reset called during a Tick is postponed through
 * resetRequest until the traversal has finished.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Implements the Tree contract. The public overrides expose the state of the current step (id,
/// agent, data, parameters, init flag) to the delegates and agent methods that TickAgent and
/// ResetAgent call.
/// </summary>
public class BTBehaviourLibraryT15 : Tree {
/// <summary>
/// Id of the node most recently entered by a TickN method, written by SetActiveComponent. It stays
/// -1 until the first Tick.
/// </summary>
private Int32 activeComponent = -1;
/// <summary>
/// Id of the step inside TickAgent or ResetAgent. It is set back to -1 when either returns, so it
/// only means something to code called from within those methods.
/// </summary>
private Int32 activeID = -1;
/// <summary>
/// Float and string parameters of the current TickAgent or ResetAgent call. TickAgent restores them
/// to 0 and String.Empty on every return path.
/// </summary>
private Single activeFloatParameter;
private String activeStringParameter = String.Empty;
/// <summary>
/// Agent and data are published only for the length of Tick or Reset and set to null afterwards, so
/// ActiveAgent and ActiveData read null between traversals.
/// </summary>
private IAgent activeAgent;
private Object activeData;
/// <summary>
/// Child tree of the current node when that node is one of the reference nodes 8, 10, 12, 13 or 14;
/// null for every other node.
/// </summary>
private Tree activeReferenceTree;
private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
/// <summary>
/// Both are cleared back to Unknown by Reset.
/// </summary>
private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
/// <summary>
/// Resources.Time read at the start of the latest Tick.
/// </summary>
private Single lastTickTime;
/// <summary>
/// Holds whichever id was written most recently through the LastTickedAction or LastTickedDecorator
/// setter, so it can mean either an action or a decorator.
/// </summary>
private Int32 lastTicked;
/// <summary>
/// True only while Tick is traversing; Reset checks it to decide whether to postpone itself.
/// </summary>
private Boolean tickActive;
/// <summary>
/// Set when Reset arrives during a Tick; Tick runs the postponed Reset after the traversal and
/// Reset clears the flag.
/// </summary>
private Boolean resetRequest;
/// <summary>
/// Init flag of the latest TickAgent call, exposed as TickInit.
/// </summary>
private Boolean init;
/// <summary>
/// The initN flags are passed to TickAgent as its init argument. A node clears its flag once it
/// stays Running, so the init step runs only on the first tick of a run, and ResetN sets the flag
/// back to true.
/// </summary>
private Boolean init1 = true;
private Boolean init3 = true;
private Boolean init5 = true;
private Boolean init7 = true;
/// <summary>
/// Child trees ticked by the reference nodes; each instance belongs to this tree and is reset
/// through it. ref8 and ref13 are separate instances of one type, as are ref10 and ref12, so each
/// keeps its own progress.
/// </summary>
private BTBehaviourLibraryT19 ref8 = new BTBehaviourLibraryT19();
private Boolean init9 = true;
private BTBehaviourLibraryT14 ref10 = new BTBehaviourLibraryT14();
private Boolean init11 = true;
private BTBehaviourLibraryT14 ref12 = new BTBehaviourLibraryT14();
private BTBehaviourLibraryT19 ref13 = new BTBehaviourLibraryT19();
private BTBehaviourLibraryT17 ref14 = new BTBehaviourLibraryT17();
private Boolean init15 = true;
/// <summary>
/// Three delegates per step id: AIF or DIF fields run the init step, ATF or DTF fields run each
/// tick, and ARF or DRF fields run on reset. A-prefixed fields stand in for the Action methods of
/// the agent and D-prefixed fields for its Decorator methods. Each stays null until one of the
/// SetXForward methods sets it, and a null field sends TickAgent and ResetAgent to the agent
/// instead.
/// </summary>
private TickForward AIFStop;
private TickForward ATFStop;
private ResetForward ARFStop;
private TickForward AIFWait;
private TickForward ATFWait;
private ResetForward ARFWait;
private TickForward AIFStartAnimation;
private TickForward ATFStartAnimation;
private ResetForward ARFStartAnimation;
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
private TickForward AIFStartAnimationOnce;
private TickForward ATFStartAnimationOnce;
private ResetForward ARFStartAnimationOnce;
private TickForward AIFSeekTarget;
private TickForward ATFSeekTarget;
private ResetForward ARFSeekTarget;
private TickForward AIFAttack;
private TickForward ATFAttack;
private ResetForward ARFAttack;
private TickForward AIFEvadeTarget;
private TickForward ATFEvadeTarget;
private ResetForward ARFEvadeTarget;
private TickForward AIFSendMessage;
private TickForward ATFSendMessage;
private ResetForward ARFSendMessage;
private TickForward DIFDuration;
private TickForward DTFDuration;
private ResetForward DRFDuration;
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
private TickForward DIFWhileAlive;
private TickForward DTFWhileAlive;
private ResetForward DRFWhileAlive;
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
/// Calls Core.Init and binds the agent through base.Init. When reflectAgent is true, it also binds
/// forward delegates from the agent object by method-name stem through ReflectForwards.
/// </summary>
internal BTBehaviourLibraryT15(IAgent agent, Boolean reflectAgent) {
Core.Init();
if (resetRequest) {
}
base.Init(agent);
if (reflectAgent) {
ReflectForwards((Object)agent);
}
}
/// <summary>
/// An agent passed as a plain IAgent is always reflected for forwards.
/// </summary>
internal BTBehaviourLibraryT15(IAgent agent): this(agent, true) {
}
/// <summary>
/// An agent of type BABehaviourLibrary_BehaviourImpl is not reflected. Its forward fields stay
/// null, and TickAgent and ResetAgent reach its typed methods through their type checks on
/// sender.ActiveAgent.
/// </summary>
internal BTBehaviourLibraryT15(BABehaviourLibrary_BehaviourImpl agent): this(agent, false) {
}
/// <summary>
/// Only calls Core.Init; no agent is bound through base.Init and no forwards are reflected.
/// </summary>
internal BTBehaviourLibraryT15() {
Core.Init();
}
public override Type LibraryActions => typeof(BLBehaviourLibrary.ActionType);
public override Boolean TickActive => tickActive;
/// <summary>
/// Stored as the ContextType enum and exposed as its integer value; Reset sets it back to Unknown.
/// </summary>
public override Int32 ActiveContext {
get =>   (Int32)activeContext;
set =>   activeContext = (BLBehaviourLibrary.ContextType)value;
}

public override Single Frequency => 3.0F;
public override Int32 ActiveID => activeID;
public override String ActiveStringParameter => activeStringParameter;
public override Single ActiveFloatParameter => activeFloatParameter;
public override IAgent ActiveAgent => activeAgent;
public override Object ActiveData => activeData;
public override Int32 LastTicked => lastTicked;
/// <summary>
/// Both this setter and the LastTickedDecorator setter also overwrite lastTicked, so LastTicked
/// reports the id written last. The TickN nodes write these properties on the sender tree, not
/// through their own fields.
/// </summary>
public override Int32 LastTickedAction {
get =>   (Int32)lastTickedAction;
set {
lastTickedAction = (BLBehaviourLibrary.ActionType)value;
lastTicked = (Int32)lastTickedAction;
}
}

public override Int32 LastTickedDecorator {
get =>   (Int32)lastTickedDecorator;
set {
lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
lastTicked = (Int32)lastTickedDecorator;
}
}

public override Single LastTickTime => lastTickTime;
public override String Name => "MOB/GoblinBehaviour";
public override String ToString() {
return Name;
}

public override Int32 ActiveComponent => activeComponent;
public override Boolean TickInit => init;
public override Tree ActiveReferenceTree => activeReferenceTree;
public override Int32 DataSize =>  934;
public override Boolean DebugAvailable =>  false;
public override Byte[] AssetData => null;
/// <summary>
/// Always reports true; the setter discards the value it is given.
/// </summary>
public override Boolean Plugged {
get =>   true;
set {}
}
/// <summary>
/// Records the node id being entered and points activeReferenceTree at the child tree of a
/// reference node; any other id clears it. For example, Tick12 passes 12 and selects ref12, while
/// Tick11 passes 11 and sets activeReferenceTree to null.
/// </summary>
private void SetActiveComponent(Int32 id) {
activeComponent = id;
switch (id) {
case 8: {
activeReferenceTree = ref8;
}

break;
case 10: {
activeReferenceTree = ref10;
}

break;
case 12: {
activeReferenceTree = ref12;
}

break;
case 13: {
activeReferenceTree = ref13;
}

break;
case 14: {
activeReferenceTree = ref14;
}

break;
default: {
activeReferenceTree = null;
}

break;
}
}

/// <summary>
/// idxN is the position of the child a sequence node ticks next. rstN is set when node N is ticked
/// and cleared by ResetN, so ResetN does nothing for a node not ticked since its last reset. That
/// check also stops a reset from walking into subtrees that were never entered.
/// </summary>
private Int32 idx0;
private Boolean rst0;
private Boolean rst1;
private Int32 idx2;
private Boolean rst2;
private Boolean rst3;
private Int32 idx4;
private Boolean rst4;
private Boolean rst5;
private Int32 idx6;
private Boolean rst6;
private Boolean rst7;
private Boolean rst8;
private Boolean rst9;
private Boolean rst10;
private Boolean rst11;
private Boolean rst12;
private Boolean rst13;
private Boolean rst14;
private Boolean rst15;

/// <summary>
/// Publishes agent and data, stamps Resources.Time, and runs one traversal from the root, then
/// clears the published values. A Reset raised by code inside the traversal only sets resetRequest.
/// It is carried out here once tickActive is false, so node state is not rewound while TickN frames
/// are still on the stack. The caller still receives the result computed before that postponed
/// reset.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, Object data) {
tickActive = true;
activeAgent = agent;
activeData = data;
lastTickTime = Resources.Time;
BehaveResult returnValue = Tick0(sender);
activeData = null;
activeAgent = null;
tickActive = false;
if (resetRequest) {
Reset(agent, sender, data);
}
return returnValue;
}

/// <summary>
/// During a Tick this only records the request; Tick then performs it with its own arguments.
/// Otherwise it publishes agent and data, because ResetAgent and the child trees read them through
/// sender, and rewinds from the root. Afterwards it returns the last-ticked action, decorator and
/// context to Unknown.
/// </summary>
public override void Reset(IAgent agent, Tree sender, Object data) {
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
lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
activeContext = BLBehaviourLibrary.ContextType.Unknown;
}

/// <summary>
/// Root sequence: child 0 is the Tick1 branch and child 1 the reference tree ref14 through Tick14.
/// A child success moves idx0 on and returns Running, so the next child runs on the next Tick.
/// Trace: on frame 1 Tick1 succeeds, idx0 becomes 1 and Running is returned. On frame 2 Tick14
/// succeeds, idx0 becomes 2, and the node resets itself and returns Success. A child failure resets
/// the whole node and returns Failure.
/// </summary>
BehaveResult Tick0(Tree sender) {
rst0 = true;
SetActiveComponent(0);
BehaveResult res0;
switch (idx0) {
case 0: {
res0 = Tick1(sender);
}

break;
case 1: {
res0 = Tick14(sender);
}

break;
// An index past the last child resets the node and reports Success.
default: {
Reset0(sender);
return BehaveResult.Success;
}

}
switch (res0) {
case BehaveResult.Success: {
++idx0;
if (idx0 >= 2) {
Reset0(sender);
return BehaveResult.Success;
}
switch (idx0 -1) {
case 1: {
return Tick0(sender);
}

}
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset0(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

/// <summary>
/// Returns early if the node was not ticked since its last reset. Otherwise it rewinds idx0 and
/// resets both children, and each child applies the same check.
/// </summary>
void Reset0(Tree sender) {
if (!rst0) {
return;
}
idx0 = 0;
Reset1(sender);
Reset14(sender);
rst0 = false;
}

/// <summary>
/// Decorator node with id 42, the WhileAlive case in TickAgent, wrapped around the Tick2 sequence.
/// The decorator result chooses the path. On Success the child is ticked and its final result is
/// passed on. On Failure the branch is reset and reports Success, so the parent treats it as done
/// rather than failed. On Running the child is still ticked, but the node stays Running.
/// </summary>
BehaveResult Tick1(Tree sender) {
rst1 = true;
SetActiveComponent(1);
// init1 is true on the first tick of a run, so TickAgent runs the init forward or init method
// before the tick step.
BehaveResult res1 = sender.TickAgent(42, init1, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 42;
switch (res1) {
case BehaveResult.Success: {
// A finished child ends the decorator run: the whole branch, decorator included, is reset and the
// child's result is returned.
switch (Tick2(sender)) {
case BehaveResult.Success: {
Reset1(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset1(sender);
return BehaveResult.Failure;
}

}
// Child still running: clearing init1 skips the decorator's init step on the following ticks.
init1 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset1(sender);
return BehaveResult.Success;
}

}
// The decorator is still Running but the child is ticked anyway. A child that finishes here is
// only reset, so it starts over next tick, while the decorator keeps its state and the node
// reports Running.
switch (Tick2(sender)) {
case BehaveResult.Success: {
Reset2(sender);
break;
}

case BehaveResult.Failure: {
Reset2(sender);
break;
}

}
init1 = false;
return BehaveResult.Running;
}

/// <summary>
/// Sets init1 back so the next run repeats the decorator's init, resets the decorator through the
/// sender's ResetAgent with the same id, then resets the child sequence.
/// </summary>
void Reset1(Tree sender) {
if (!rst1) {
return;
}
init1 = true;
sender.ResetAgent(42, sender, String.Empty, 0.0F);
Reset2(sender);
rst1 = false;
}

/// <summary>
/// Two-child sequence: the Tick3 decorator branch, then the reference tree ref13 through Tick13. It
/// advances one child per Tick, the same way as Tick0.
/// </summary>
BehaveResult Tick2(Tree sender) {
rst2 = true;
SetActiveComponent(2);
BehaveResult res2;
switch (idx2) {
case 0: {
res2 = Tick3(sender);
}

break;
case 1: {
res2 = Tick13(sender);
}

break;
default: {
Reset2(sender);
return BehaveResult.Success;
}

}
switch (res2) {
case BehaveResult.Success: {
++idx2;
if (idx2 >= 2) {
Reset2(sender);
return BehaveResult.Success;
}
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset2(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

/// <summary>
/// Rewinds idx2 and resets both children; each child is skipped if it was not ticked since its last
/// reset.
/// </summary>
void Reset2(Tree sender) {
if (!rst2) {
return;
}
idx2 = 0;
Reset3(sender);
Reset13(sender);
rst2 = false;
}

/// <summary>
/// Decorator id 47, the WhileNotCreative case in TickAgent, wrapped around the Tick4 sequence. It
/// follows the same three outcome paths as Tick1.
/// </summary>
BehaveResult Tick3(Tree sender) {
rst3 = true;
SetActiveComponent(3);
BehaveResult res3 = sender.TickAgent(47, init3, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 47;
switch (res3) {
case BehaveResult.Success: {
switch (Tick4(sender)) {
case BehaveResult.Success: {
Reset3(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset3(sender);
return BehaveResult.Failure;
}

}
init3 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset3(sender);
return BehaveResult.Success;
}

}
switch (Tick4(sender)) {
case BehaveResult.Success: {
Reset4(sender);
break;
}

case BehaveResult.Failure: {
Reset4(sender);
break;
}

}
init3 = false;
return BehaveResult.Running;
}

/// <summary>
/// Restores init3, resets the decorator by id 47, then resets the Tick4 sequence.
/// </summary>
void Reset3(Tree sender) {
if (!rst3) {
return;
}
init3 = true;
sender.ResetAgent(47, sender, String.Empty, 0.0F);
Reset4(sender);
rst3 = false;
}

/// <summary>
/// Sequence of the Tick5 branch and the Tick11 branch. Unlike Tick0 and Tick2, a success of the
/// first child re-enters Tick4 at once, so Tick11 runs in the same frame. Trace: Tick5 succeeds,
/// idx4 becomes 1, and the switch on 0 calls Tick4 again, which ticks Tick11. If Tick11 succeeds,
/// idx4 becomes 2 and the node resets and succeeds. If Tick11 is Running, the frame returns
/// Running.
/// </summary>
BehaveResult Tick4(Tree sender) {
rst4 = true;
SetActiveComponent(4);
BehaveResult res4;
switch (idx4) {
case 0: {
res4 = Tick5(sender);
}

break;
case 1: {
res4 = Tick11(sender);
}

break;
default: {
Reset4(sender);
return BehaveResult.Success;
}

}
switch (res4) {
case BehaveResult.Success: {
++idx4;
if (idx4 >= 2) {
Reset4(sender);
return BehaveResult.Success;
}
switch (idx4 -1) {
case 0: {
return Tick4(sender);
}

case 1: {
return Tick4(sender);
}

}
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset4(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

/// <summary>
/// Rewinds idx4 and resets both decorator branches.
/// </summary>
void Reset4(Tree sender) {
if (!rst4) {
return;
}
idx4 = 0;
Reset5(sender);
Reset11(sender);
rst4 = false;
}

/// <summary>
/// Decorator id 57, the WhileTargetIsPlayer case, wrapped around the three-step Tick6 sequence.
/// When its check fails, Tick5 returns Success, so Tick4 moves straight into the Tick11 branch in
/// the same frame.
/// </summary>
BehaveResult Tick5(Tree sender) {
rst5 = true;
SetActiveComponent(5);
BehaveResult res5 = sender.TickAgent(57, init5, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 57;
switch (res5) {
case BehaveResult.Success: {
switch (Tick6(sender)) {
case BehaveResult.Success: {
Reset5(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset5(sender);
return BehaveResult.Failure;
}

}
init5 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset5(sender);
return BehaveResult.Success;
}

}
switch (Tick6(sender)) {
case BehaveResult.Success: {
Reset6(sender);
break;
}

case BehaveResult.Failure: {
Reset6(sender);
break;
}

}
init5 = false;
return BehaveResult.Running;
}

/// <summary>
/// Restores init5, resets decorator 57, then resets the Tick6 sequence.
/// </summary>
void Reset5(Tree sender) {
if (!rst5) {
return;
}
init5 = true;
sender.ResetAgent(57, sender, String.Empty, 0.0F);
Reset6(sender);
rst5 = false;
}

/// <summary>
/// Three-child sequence: the Tick7 decorator branch, the Tick9 action, then the Tick15 decorator
/// branch, one child per Tick. Trace with every child succeeding at once: frame 1 runs Tick7 and
/// sets idx6 to 1. Frame 2 runs Tick9 and sets idx6 to 2. Frame 3 runs Tick15, and idx6 becomes 3,
/// which reaches the count of three, so the node resets and returns Success.
/// </summary>
BehaveResult Tick6(Tree sender) {
rst6 = true;
SetActiveComponent(6);
BehaveResult res6;
switch (idx6) {
case 0: {
res6 = Tick7(sender);
}

break;
case 1: {
res6 = Tick9(sender);
}

break;
case 2: {
res6 = Tick15(sender);
}

break;
default: {
Reset6(sender);
return BehaveResult.Success;
}

}
switch (res6) {
case BehaveResult.Success: {
++idx6;
if (idx6 >= 3) {
Reset6(sender);
return BehaveResult.Success;
}
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset6(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

/// <summary>
/// Rewinds idx6 and resets all three children; their rst flags limit the work to the children that
/// were actually ticked.
/// </summary>
void Reset6(Tree sender) {
if (!rst6) {
return;
}
idx6 = 0;
Reset7(sender);
Reset9(sender);
Reset15(sender);
rst6 = false;
}

/// <summary>
/// Decorator id 46, the WhileNotAngry case, wrapped around the reference tree ref8. It follows the
/// same outcome paths as Tick1.
/// </summary>
BehaveResult Tick7(Tree sender) {
rst7 = true;
SetActiveComponent(7);
BehaveResult res7 = sender.TickAgent(46, init7, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 46;
switch (res7) {
case BehaveResult.Success: {
switch (Tick8(sender)) {
case BehaveResult.Success: {
Reset7(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset7(sender);
return BehaveResult.Failure;
}

}
init7 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset7(sender);
return BehaveResult.Success;
}

}
switch (Tick8(sender)) {
case BehaveResult.Success: {
Reset8(sender);
break;
}

case BehaveResult.Failure: {
Reset8(sender);
break;
}

}
init7 = false;
return BehaveResult.Running;
}

/// <summary>
/// Restores init7, resets decorator 46, then resets the reference node.
/// </summary>
void Reset7(Tree sender) {
if (!rst7) {
return;
}
init7 = true;
sender.ResetAgent(46, sender, String.Empty, 0.0F);
Reset8(sender);
rst7 = false;
}

/// <summary>
/// Reference node: ticks ref8 with the sender's active agent and data, so the child tree works on
/// the same agent as this traversal. A child tree that finishes is reset straight away so it starts
/// fresh the next time this node is reached.
/// </summary>
BehaveResult Tick8(Tree sender) {
rst8 = true;
SetActiveComponent(8);
BehaveResult resT = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (resT) {
case BehaveResult.Success: {
Reset8(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset8(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

/// <summary>
/// Skipped if ref8 was not ticked since its last reset. Otherwise ref8 is reset with the sender's
/// current agent and data.
/// </summary>
void Reset8(Tree sender) {
if (!rst8) {
return;
}
ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst8 = false;
}

/// <summary>
/// Action leaf with id 25, the SendMessage case in TickAgent, with the string parameter
/// "ChangeNameColor". TickAgent exposes that parameter as ActiveStringParameter while the action
/// runs.
/// </summary>
BehaveResult Tick9(Tree sender) {
rst9 = true;
SetActiveComponent(9);
BehaveResult res9 = sender.TickAgent(25, init9, sender, "ChangeNameColor", 0.0F);
sender.LastTickedAction = 25;
// init9 stays true after any result other than Running, so the next tick of this leaf runs the
// init step again.
this.init9 = res9 == BehaveResult.Running ? false : true;
if (res9 == BehaveResult.Success) {
Reset9(sender);
return BehaveResult.Success;
}
if (res9 == BehaveResult.Failure) {
Reset9(sender);
return BehaveResult.Failure;
}
return BehaveResult.Running;
}

/// <summary>
/// Resets with the same id and string parameter, so the reset reaches the same action with the same
/// parameter.
/// </summary>
void Reset9(Tree sender) {
if (!rst9) {
return;
}
this.init9 = true;
sender.ResetAgent(25, sender, "ChangeNameColor", 0.0F);
rst9 = false;
}

/// <summary>
/// Reference node for ref10; only Tick15 reaches it, as the child of the WhileAngry decorator.
/// </summary>
BehaveResult Tick10(Tree sender) {
rst10 = true;
SetActiveComponent(10);
BehaveResult resT = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (resT) {
case BehaveResult.Success: {
Reset10(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset10(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

void Reset10(Tree sender) {
if (!rst10) {
return;
}
ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst10 = false;
}

/// <summary>
/// Decorator id 56, the WhileTargetIsMob case, wrapped around the reference tree ref12. It follows
/// the same outcome paths as Tick1.
/// </summary>
BehaveResult Tick11(Tree sender) {
rst11 = true;
SetActiveComponent(11);
BehaveResult res11 = sender.TickAgent(56, init11, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 56;
switch (res11) {
case BehaveResult.Success: {
switch (Tick12(sender)) {
case BehaveResult.Success: {
Reset11(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset11(sender);
return BehaveResult.Failure;
}

}
init11 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset11(sender);
return BehaveResult.Success;
}

}
switch (Tick12(sender)) {
case BehaveResult.Success: {
Reset12(sender);
break;
}

case BehaveResult.Failure: {
Reset12(sender);
break;
}

}
init11 = false;
return BehaveResult.Running;
}

/// <summary>
/// Restores init11, resets decorator 56, then resets the ref12 node.
/// </summary>
void Reset11(Tree sender) {
if (!rst11) {
return;
}
init11 = true;
sender.ResetAgent(56, sender, String.Empty, 0.0F);
Reset12(sender);
rst11 = false;
}

/// <summary>
/// Reference node for ref12, the child of decorator 56. A finished child tree is reset at once.
/// </summary>
BehaveResult Tick12(Tree sender) {
rst12 = true;
SetActiveComponent(12);
BehaveResult resT = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (resT) {
case BehaveResult.Success: {
Reset12(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset12(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

void Reset12(Tree sender) {
if (!rst12) {
return;
}
ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst12 = false;
}

/// <summary>
/// Reference node for ref13, the second child of the Tick2 sequence.
/// </summary>
BehaveResult Tick13(Tree sender) {
rst13 = true;
SetActiveComponent(13);
BehaveResult resT = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (resT) {
case BehaveResult.Success: {
Reset13(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset13(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

void Reset13(Tree sender) {
if (!rst13) {
return;
}
ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst13 = false;
}

/// <summary>
/// Reference node for ref14, the second child of the root sequence. It runs only after the whole
/// Tick1 branch has succeeded or been skipped.
/// </summary>
BehaveResult Tick14(Tree sender) {
rst14 = true;
SetActiveComponent(14);
BehaveResult resT = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (resT) {
case BehaveResult.Success: {
Reset14(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset14(sender);
return BehaveResult.Failure;
}

}
return BehaveResult.Running;
}

void Reset14(Tree sender) {
if (!rst14) {
return;
}
ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst14 = false;
}

/// <summary>
/// Decorator id 43, the WhileAngry case, wrapped around the reference tree ref10. Because a failed
/// check returns Success, Tick6 still completes when the check fails.
/// </summary>
BehaveResult Tick15(Tree sender) {
rst15 = true;
SetActiveComponent(15);
BehaveResult res15 = sender.TickAgent(43, init15, sender, String.Empty, 0.0F);
sender.LastTickedDecorator = 43;
switch (res15) {
case BehaveResult.Success: {
switch (Tick10(sender)) {
case BehaveResult.Success: {
Reset15(sender);
return BehaveResult.Success;
}

case BehaveResult.Failure: {
Reset15(sender);
return BehaveResult.Failure;
}

}
init15 = false;
return BehaveResult.Running;
}

case BehaveResult.Failure: {
Reset15(sender);
return BehaveResult.Success;
}

}
switch (Tick10(sender)) {
case BehaveResult.Success: {
Reset10(sender);
break;
}

case BehaveResult.Failure: {
Reset10(sender);
break;
}

}
init15 = false;
return BehaveResult.Running;
}

/// <summary>
/// Restores init15, resets decorator 43, then resets the ref10 node.
/// </summary>
void Reset15(Tree sender) {
if (!rst15) {
return;
}
init15 = true;
sender.ResetAgent(43, sender, String.Empty, 0.0F);
Reset10(sender);
rst15 = false;
}

/// <summary>
/// Runs one action or decorator step by id for the calling tree. When init is set, the init forward
/// runs first; if no init forward exists and the agent is a BABehaviourLibrary_BehaviourImpl, its
/// Init method runs instead. Failure there ends the call with Failure and skips the tick step. The
/// tick step then uses the tick forward, else the typed agent method, else the agent's generic
/// Tick. Example: id 42 with init true and no forwards calls InitWhileAliveDecorator, then
/// TickWhileAliveDecorator, and returns its result.
/// </summary>
public override BehaveResult TickAgent(Int32 id, Boolean init, Tree sender, String stringParameter, Single floatParameter) {
BehaveResult returnValue = BehaveResult.Success;
// Published before the forwards or agent methods run, so they can read ActiveID, TickInit and both
// parameters during the call.
activeID = id;
this.init = init;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;
switch (id) {
case 29: {
if (init) {
if (AIFStop != null) {
if (AIFStop(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
// With no init forward and an agent of any other type, the init step is skipped and the tick step
// runs anyway.
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFStop != null) {
returnValue = ATFStop(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
} else {
// For agents that are not BABehaviourLibrary_BehaviourImpl, this one Tick method serves every id.
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 33: {
if (init) {
if (AIFWait != null) {
if (AIFWait(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFWait != null) {
returnValue = ATFWait(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 27: {
if (init) {
if (AIFStartAnimation != null) {
if (AIFStartAnimation(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFStartAnimation != null) {
returnValue = ATFStartAnimation(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 34: {
if (init) {
if (AIFWalkRandomDir != null) {
if (AIFWalkRandomDir(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFWalkRandomDir != null) {
returnValue = ATFWalkRandomDir(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 19: {
if (init) {
if (AIFNotifyDeath != null) {
if (AIFNotifyDeath(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFNotifyDeath != null) {
returnValue = ATFNotifyDeath(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 28: {
if (init) {
if (AIFStartAnimationOnce != null) {
if (AIFStartAnimationOnce(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationOnceAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFStartAnimationOnce != null) {
returnValue = ATFStartAnimationOnce(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationOnceAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 24: {
if (init) {
if (AIFSeekTarget != null) {
if (AIFSeekTarget(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFSeekTarget != null) {
returnValue = ATFSeekTarget(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 25: {
if (init) {
if (AIFSendMessage != null) {
if (AIFSendMessage(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSendMessageAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFSendMessage != null) {
returnValue = ATFSendMessage(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSendMessageAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 36: {
if (init) {
if (DIFDuration != null) {
if (DIFDuration(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFDuration != null) {
returnValue = DTFDuration(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 58: {
if (init) {
if (DIFWhileTargetNotInRange != null) {
if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileTargetNotInRange != null) {
returnValue = DTFWhileTargetNotInRange(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 54: {
if (init) {
if (DIFWhileTargetInRange != null) {
if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileTargetInRange != null) {
returnValue = DTFWhileTargetInRange(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 45: {
if (init) {
if (DIFWhileHealth != null) {
if (DIFWhileHealth(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileHealth != null) {
returnValue = DTFWhileHealth(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 48: {
if (init) {
if (DIFWhileNotHealth != null) {
if (DIFWhileNotHealth(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileNotHealth != null) {
returnValue = DTFWhileNotHealth(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 42: {
if (init) {
if (DIFWhileAlive != null) {
if (DIFWhileAlive(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileAlive != null) {
returnValue = DTFWhileAlive(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 47: {
if (init) {
if (DIFWhileNotCreative != null) {
if (DIFWhileNotCreative(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileNotCreative != null) {
returnValue = DTFWhileNotCreative(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 57: {
if (init) {
if (DIFWhileTargetIsPlayer != null) {
if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileTargetIsPlayer != null) {
returnValue = DTFWhileTargetIsPlayer(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 56: {
if (init) {
if (DIFWhileTargetIsMob != null) {
if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileTargetIsMob != null) {
returnValue = DTFWhileTargetIsMob(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 46: {
if (init) {
if (DIFWhileNotAngry != null) {
if (DIFWhileNotAngry(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileNotAngry != null) {
returnValue = DTFWhileNotAngry(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 43: {
if (init) {
if (DIFWhileAngry != null) {
if (DIFWhileAngry(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAngryDecorator(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (DTFWhileAngry != null) {
returnValue = DTFWhileAngry(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAngryDecorator(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 8: {
if (init) {
if (AIFDieEffect != null) {
if (AIFDieEffect(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFDieEffect != null) {
returnValue = ATFDieEffect(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 7: {
if (init) {
if (AIFDestroy != null) {
if (AIFDestroy(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFDestroy != null) {
returnValue = ATFDestroy(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 12: {
if (init) {
if (AIFEvadeTarget != null) {
if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFEvadeTarget != null) {
returnValue = ATFEvadeTarget(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 1: {
if (init) {
if (AIFAdjustExperience != null) {
if (AIFAdjustExperience(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFAdjustExperience != null) {
returnValue = ATFAdjustExperience(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

case 3: {
if (init) {
if (AIFAttack != null) {
if (AIFAttack(sender) == BehaveResult.Failure) {
returnValue = BehaveResult.Failure;
break;
}
} else {
if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)) {
returnValue = BehaveResult.Failure;
break;
}
}
}
if (ATFAttack != null) {
returnValue = ATFAttack(sender);
} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
} else {
returnValue = sender.ActiveAgent.Tick(sender);
}
break;
}

// An id not handled by this library is logged and reported as Failure; the cleanup below still
// runs.
default: {
Resources.LogError("Tree evaluation error: Invalid ID: " + id);
returnValue = BehaveResult.Failure;
break;
}

}
// Reached on every path, including init failures that broke out of the switch early, so the
// published id and parameters never outlast the call.
activeID = -1;
activeStringParameter = String.Empty;
activeFloatParameter = 0.0F;
return returnValue;
}

/// <summary>
/// Resets one step by id. A reset forward, if set, is the only thing called. The method then
/// returns with activeID at -1, leaves the string and float parameters as passed, and skips the
/// agent's generic Reset. Without a forward, a BABehaviourLibrary_BehaviourImpl agent gets its
/// typed reset method. After that, any agent gets sender.ActiveAgent.Reset, for every id, unknown
/// ids included.
/// </summary>
public override void ResetAgent(Int32 id, Tree sender, String stringParameter, Single floatParameter) {
activeID = id;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;
switch (id) {
case 29: {
if (ARFStop != null) {
ARFStop(sender);
activeID = -1;
return;
}
// The typed reset applies only to a BABehaviourLibrary_BehaviourImpl agent; other agents go on to
// the generic Reset after the switch.
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
}
break;
}

case 33: {
if (ARFWait != null) {
ARFWait(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
}
break;
}

case 27: {
if (ARFStartAnimation != null) {
ARFStartAnimation(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
}
break;
}

case 34: {
if (ARFWalkRandomDir != null) {
ARFWalkRandomDir(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
}
break;
}

case 19: {
if (ARFNotifyDeath != null) {
ARFNotifyDeath(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
}
break;
}

case 28: {
if (ARFStartAnimationOnce != null) {
ARFStartAnimationOnce(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationOnceAction(sender);
}
break;
}

case 24: {
if (ARFSeekTarget != null) {
ARFSeekTarget(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
}
break;
}

case 25: {
if (ARFSendMessage != null) {
ARFSendMessage(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSendMessageAction(sender);
}
break;
}

case 36: {
if (DRFDuration != null) {
DRFDuration(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
}
break;
}

case 58: {
if (DRFWhileTargetNotInRange != null) {
DRFWhileTargetNotInRange(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
}
break;
}

case 54: {
if (DRFWhileTargetInRange != null) {
DRFWhileTargetInRange(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
}
break;
}

case 45: {
if (DRFWhileHealth != null) {
DRFWhileHealth(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
}
break;
}

case 48: {
if (DRFWhileNotHealth != null) {
DRFWhileNotHealth(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
}
break;
}

case 42: {
if (DRFWhileAlive != null) {
DRFWhileAlive(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
}
break;
}

case 47: {
if (DRFWhileNotCreative != null) {
DRFWhileNotCreative(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
}
break;
}

case 57: {
if (DRFWhileTargetIsPlayer != null) {
DRFWhileTargetIsPlayer(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
}
break;
}

case 56: {
if (DRFWhileTargetIsMob != null) {
DRFWhileTargetIsMob(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
}
break;
}

case 46: {
if (DRFWhileNotAngry != null) {
DRFWhileNotAngry(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
}
break;
}

case 43: {
if (DRFWhileAngry != null) {
DRFWhileAngry(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAngryDecorator(sender);
}
break;
}

case 8: {
if (ARFDieEffect != null) {
ARFDieEffect(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
}
break;
}

case 7: {
if (ARFDestroy != null) {
ARFDestroy(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
}
break;
}

case 12: {
if (ARFEvadeTarget != null) {
ARFEvadeTarget(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
}
break;
}

case 1: {
if (ARFAdjustExperience != null) {
ARFAdjustExperience(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
}
break;
}

case 3: {
if (ARFAttack != null) {
ARFAttack(sender);
activeID = -1;
return;
}
if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
}
break;
}

}
// Runs for unknown ids too, so no error is logged here, unlike TickAgent. sender.ActiveAgent is
// called without a null check and must be set.
sender.ActiveAgent.Reset(sender);
activeID = -1;
activeStringParameter = String.Empty;
activeFloatParameter = 0.0F;
}

/// <summary>
/// Stores an init delegate for a known id and returns true. An unknown id stores nothing and
/// returns false. Passing null removes the forward, which brings back the agent fallback in
/// TickAgent.
/// </summary>
public override Boolean SetInitForward(Int32 id, TickForward init) {
switch (id) {
case 29:
AIFStop = init;
break;
case 33:
AIFWait = init;
break;
case 27:
AIFStartAnimation = init;
break;
case 34:
AIFWalkRandomDir = init;
break;
case 19:
AIFNotifyDeath = init;
break;
case 28:
AIFStartAnimationOnce = init;
break;
case 24:
AIFSeekTarget = init;
break;
case 25:
AIFSendMessage = init;
break;
case 36:
DIFDuration = init;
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
case 42:
DIFWhileAlive = init;
break;
case 47:
DIFWhileNotCreative = init;
break;
case 57:
DIFWhileTargetIsPlayer = init;
break;
case 56:
DIFWhileTargetIsMob = init;
break;
case 46:
DIFWhileNotAngry = init;
break;
case 43:
DIFWhileAngry = init;
break;
case 8:
AIFDieEffect = init;
break;
case 7:
AIFDestroy = init;
break;
case 12:
AIFEvadeTarget = init;
break;
case 1:
AIFAdjustExperience = init;
break;
case 3:
AIFAttack = init;
break;
default:
return false;
}
return true;
}

/// <summary>
/// Same id mapping as SetInitForward, for the delegate TickAgent calls on every tick. A null value
/// sends the tick step back to the agent.
/// </summary>
public override Boolean SetTickForward(Int32 id, TickForward tick) {
switch (id) {
case 29:
ATFStop = tick;
break;
case 33:
ATFWait = tick;
break;
case 27:
ATFStartAnimation = tick;
break;
case 34:
ATFWalkRandomDir = tick;
break;
case 19:
ATFNotifyDeath = tick;
break;
case 28:
ATFStartAnimationOnce = tick;
break;
case 24:
ATFSeekTarget = tick;
break;
case 25:
ATFSendMessage = tick;
break;
case 36:
DTFDuration = tick;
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
case 42:
DTFWhileAlive = tick;
break;
case 47:
DTFWhileNotCreative = tick;
break;
case 57:
DTFWhileTargetIsPlayer = tick;
break;
case 56:
DTFWhileTargetIsMob = tick;
break;
case 46:
DTFWhileNotAngry = tick;
break;
case 43:
DTFWhileAngry = tick;
break;
case 8:
ATFDieEffect = tick;
break;
case 7:
ATFDestroy = tick;
break;
case 12:
ATFEvadeTarget = tick;
break;
case 1:
ATFAdjustExperience = tick;
break;
case 3:
ATFAttack = tick;
break;
default:
return false;
}
return true;
}

/// <summary>
/// Same id mapping, for the delegate ResetAgent calls. A non-null reset forward also suppresses the
/// agent's generic Reset for that id.
/// </summary>
public override Boolean SetResetForward(Int32 id, ResetForward reset) {
switch (id) {
case 29:
ARFStop = reset;
break;
case 33:
ARFWait = reset;
break;
case 27:
ARFStartAnimation = reset;
break;
case 34:
ARFWalkRandomDir = reset;
break;
case 19:
ARFNotifyDeath = reset;
break;
case 28:
ARFStartAnimationOnce = reset;
break;
case 24:
ARFSeekTarget = reset;
break;
case 25:
ARFSendMessage = reset;
break;
case 36:
DRFDuration = reset;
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
case 42:
DRFWhileAlive = reset;
break;
case 47:
DRFWhileNotCreative = reset;
break;
case 57:
DRFWhileTargetIsPlayer = reset;
break;
case 56:
DRFWhileTargetIsMob = reset;
break;
case 46:
DRFWhileNotAngry = reset;
break;
case 43:
DRFWhileAngry = reset;
break;
case 8:
ARFDieEffect = reset;
break;
case 7:
ARFDestroy = reset;
break;
case 12:
ARFEvadeTarget = reset;
break;
case 1:
ARFAdjustExperience = reset;
break;
case 3:
ARFAttack = reset;
break;
default:
return false;
}
return true;
}

/// <summary>
/// Passes each of the 24 step ids with its method-name stem to the base overload; a null target
/// does nothing. The list covers every id that TickAgent and ResetAgent handle.
/// </summary>
public override void ReflectForwards(Object target) {
if (target != null) {
base.ReflectForwards(target, 29, "StopAction");
base.ReflectForwards(target, 33, "WaitAction");
base.ReflectForwards(target, 27, "StartAnimationAction");
base.ReflectForwards(target, 34, "WalkRandomDirAction");
base.ReflectForwards(target, 8, "DieEffectAction");
base.ReflectForwards(target, 19, "NotifyDeathAction");
base.ReflectForwards(target, 1, "AdjustExperienceAction");
base.ReflectForwards(target, 7, "DestroyAction");
base.ReflectForwards(target, 28, "StartAnimationOnceAction");
base.ReflectForwards(target, 24, "SeekTargetAction");
base.ReflectForwards(target, 3, "AttackAction");
base.ReflectForwards(target, 12, "EvadeTargetAction");
base.ReflectForwards(target, 25, "SendMessageAction");
base.ReflectForwards(target, 36, "DurationDecorator");
base.ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
base.ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
base.ReflectForwards(target, 45, "WhileHealthDecorator");
base.ReflectForwards(target, 48, "WhileNotHealthDecorator");
base.ReflectForwards(target, 42, "WhileAliveDecorator");
base.ReflectForwards(target, 47, "WhileNotCreativeDecorator");
base.ReflectForwards(target, 57, "WhileTargetIsPlayerDecorator");
base.ReflectForwards(target, 56, "WhileTargetIsMobDecorator");
base.ReflectForwards(target, 46, "WhileNotAngryDecorator");
base.ReflectForwards(target, 43, "WhileAngryDecorator");
}
}

/// <summary>
/// Passes each of the 72 forward fields, three per step id, by reference along with the target to
/// Resources.ClearDelegate, so any change it makes is written back to these fields.
/// </summary>
public override void ResetForwards(Object target) {
Resources.ClearDelegate(ref AIFStop, target);
Resources.ClearDelegate(ref ATFStop, target);
Resources.ClearDelegate(ref ARFStop, target);
Resources.ClearDelegate(ref AIFWait, target);
Resources.ClearDelegate(ref ATFWait, target);
Resources.ClearDelegate(ref ARFWait, target);
Resources.ClearDelegate(ref AIFStartAnimation, target);
Resources.ClearDelegate(ref ATFStartAnimation, target);
Resources.ClearDelegate(ref ARFStartAnimation, target);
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
Resources.ClearDelegate(ref AIFStartAnimationOnce, target);
Resources.ClearDelegate(ref ATFStartAnimationOnce, target);
Resources.ClearDelegate(ref ARFStartAnimationOnce, target);
Resources.ClearDelegate(ref AIFSeekTarget, target);
Resources.ClearDelegate(ref ATFSeekTarget, target);
Resources.ClearDelegate(ref ARFSeekTarget, target);
Resources.ClearDelegate(ref AIFAttack, target);
Resources.ClearDelegate(ref ATFAttack, target);
Resources.ClearDelegate(ref ARFAttack, target);
Resources.ClearDelegate(ref AIFEvadeTarget, target);
Resources.ClearDelegate(ref ATFEvadeTarget, target);
Resources.ClearDelegate(ref ARFEvadeTarget, target);
Resources.ClearDelegate(ref AIFSendMessage, target);
Resources.ClearDelegate(ref ATFSendMessage, target);
Resources.ClearDelegate(ref ARFSendMessage, target);
Resources.ClearDelegate(ref DIFDuration, target);
Resources.ClearDelegate(ref DTFDuration, target);
Resources.ClearDelegate(ref DRFDuration, target);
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
Resources.ClearDelegate(ref DIFWhileAlive, target);
Resources.ClearDelegate(ref DTFWhileAlive, target);
Resources.ClearDelegate(ref DRFWhileAlive, target);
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
}
