/// <summary>
/// Runs one fixed behaviour tree written out as code, with each node a TickN/ResetN pair. Tick
/// stores the agent and data, then walks nested sequence nodes, decorator nodes, two action leaves
/// and six referenced subtrees, starting from Tick0. Action and decorator leaves are dispatched by
/// numeric ID through the sender's TickAgent and ResetAgent. Those call init, tick and reset
/// delegates registered through SetInitForward, SetTickForward, SetResetForward or ReflectForwards,
/// and fall back to the agent's own Tick or Reset when a slot is empty. Progress between ticks is
/// kept in the idx counters, the init flags and the rst flags. A Reset that arrives during a tick
/// is deferred until Tick returns.
/// </summary>
public class BTBehaviourLibraryT20 :Behave.Runtime.Tree{
/// <summary>
/// ID of the node most recently entered, set by SetActiveComponent at the top of every TickN. It
/// starts at -1 and is not restored when a node returns, so after a tick it names the last node
/// reached.
/// </summary>
private int activeComponent=-1;
/// <summary>
/// ID being dispatched by TickAgent or ResetAgent. It is set back to -1 before those methods
/// return, so it is only meaningful while a forward delegate or agent callback runs.
/// </summary>
private int activeID=-1;
private string activeStringParameter=string.Empty;
/// <summary>
/// Context, last ticked action and last ticked decorator all start as Unknown and are set back to
/// Unknown at the end of every non-deferred Reset.
/// </summary>
private BLBehaviourLibrary.ContextType activeContext=BLBehaviourLibrary.ContextType.Unknown;
private BLBehaviourLibrary.ActionType lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
private BLBehaviourLibrary.DecoratorType lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
private float activeFloatParameter;
/// <summary>
/// Agent and data are non-null only inside Tick or Reset. Both clear them again before returning.
/// </summary>
private Behave.Runtime.IAgent activeAgent;
private object activeData;
private Behave.Runtime.Tree activeReferenceTree;
/// <summary>
/// Sampled from Resources.Time once at the start of each Tick. Every node reached in that tick sees
/// the same value.
/// </summary>
private float lastTickTime;
/// <summary>
/// Holds whichever ID was written last through LastTickedAction or LastTickedDecorator, because
/// both setters overwrite it.
/// </summary>
private int lastTicked;
/// <summary>
/// tickActive is true only while Tick runs. resetRequest records a Reset that arrived during that
/// window. init mirrors the init argument of the latest TickAgent call.
/// </summary>
private bool tickActive,resetRequest,init;
/// <summary>
/// One initN flag exists per decorator or action node. While it is true, the next TickAgent call
/// for that node passes init=true so its init forward may run. The node clears it once it has been
/// ticked without finishing, and its ResetN sets it back to true.
/// </summary>
private bool init1=true;
private bool init3=true;
private bool init5=true;
/// <summary>
/// Referenced subtrees are ticked as leaves. ref6 and ref13 are separate instances of one type, as
/// are ref14 and ref21, so each keeps its own running state.
/// </summary>
private BTBehaviourLibraryT42 ref6=new BTBehaviourLibraryT42();
private bool init7=true;
private bool init9=true;
private BTBehaviourLibraryT39 ref10=new BTBehaviourLibraryT39();
private bool init11=true;
private BTBehaviourLibraryT41 ref12=new BTBehaviourLibraryT41();
private BTBehaviourLibraryT42 ref13=new BTBehaviourLibraryT42();
private BTBehaviourLibraryT40 ref14=new BTBehaviourLibraryT40();
private bool init15=true;
private bool init17=true;
private bool init19=true;
private bool init20=true;
private BTBehaviourLibraryT40 ref21=new BTBehaviourLibraryT40();
/// <summary>
/// Forward delegate slots hold the init, tick and reset callbacks for each action ID (AIF, ATF,
/// ARF) and each decorator ID (DIF, DTF, DRF). A null slot makes dispatch fall back to the agent's
/// own Tick or Reset.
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
private Behave.Runtime.TickForward AIFDieForMother;
private Behave.Runtime.TickForward ATFDieForMother;
private Behave.Runtime.ResetForward ARFDieForMother;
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
private Behave.Runtime.TickForward DIFWhileNotSpendTime;
private Behave.Runtime.TickForward DTFWhileNotSpendTime;
private Behave.Runtime.ResetForward DRFWhileNotSpendTime;
private Behave.Runtime.TickForward DIFWhileSpendTime;
private Behave.Runtime.TickForward DTFWhileSpendTime;
private Behave.Runtime.ResetForward DRFWhileSpendTime;
/// <summary>
/// Index of the child each sequence node is currently running. The field defaults to 0, and the
/// matching ResetN puts it back to 0.
/// </summary>
private int idx0,idx2,idx4,idx8,idx16,idx18;
/// <summary>
/// Each rstN is set when node N is entered and cleared by ResetN. ResetN returns at once while its
/// flag is false, so a reset cascade skips branches that have not run since they were last reset.
/// </summary>
private bool rst0,rst1,rst2,rst3,rst4,rst5,rst6,rst7,rst8,rst9,rst10,rst11,rst12,rst13,rst14,rst15,rst16,rst17,rst18,rst19,rst20,rst21;

/// <summary>
/// Core.Init runs before the base class is initialised with the agent. When reflectAgent is true,
/// forwards are then bound from the agent through ReflectForwards.
/// </summary>
internal BTBehaviourLibraryT20(Behave.Runtime.IAgent agent,bool reflectAgent):base(){
Behave.Runtime.Core.Init();
if(resetRequest)Reset(activeAgent,null,activeData);
base.Init(agent);
if(reflectAgent)ReflectForwards(agent);
}

/// <summary>
/// Only Core.Init runs here. No agent is passed to base.Init and no forwards are bound, so callers
/// must register them before the tree does anything beyond the agent fallback.
/// </summary>
internal BTBehaviourLibraryT20():base(){
Behave.Runtime.Core.Init();
}

/// <summary>
/// Delegates to the main constructor with reflectAgent set to true.
/// </summary>
internal BTBehaviourLibraryT20(Behave.Runtime.IAgent agent):this(agent,true){
}

/// <summary>
/// The order matters. tickActive is raised first so that any Reset reaching this tree from a node
/// or delegate is deferred instead of clearing state mid-walk. The agent and data are cleared
/// before the deferred reset runs.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
tickActive=true;
activeAgent=agent;
activeData=data;
lastTickTime=Behave.Runtime.Resources.Time;
// The caller's sender, not this tree, is passed down. Every action and decorator in the walk
// therefore dispatches through sender.TickAgent, and subtrees receive sender.ActiveAgent and
// sender.ActiveData.
var result=Tick0(sender);
activeData=null;
activeAgent=null;
tickActive=false;
// Runs a reset that was requested during the walk, using the same agent, sender and data, after
// tickActive has dropped so it is not deferred again.
if(resetRequest)Reset(agent,sender,data);
return result;
}

/// <summary>
/// While a tick is running, the call only sets resetRequest and Tick performs it on exit. Otherwise
/// it cascades through Reset0, which reaches only the nodes whose rst flag is set.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data){
if(tickActive){
resetRequest=true;
return;
}
resetRequest=false;
activeAgent=agent;
activeData=data;
Reset0(sender);
activeData=null;
activeAgent=null;
lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
activeContext=BLBehaviourLibrary.ContextType.Unknown;
			}

/// <summary>
/// Points ActiveReferenceTree at the subtree object for component IDs 6, 10, 12, 13, 14 and 21, and
/// sets it to null for every other ID. For example, entering Tick13 selects ref13, and entering
/// Tick15 next sets it to null.
/// </summary>
private void SetActiveComponent(int id){
activeComponent=id;
switch(id){
case 6:activeReferenceTree=ref6;break;
case 10:activeReferenceTree=ref10;break;
case 12:activeReferenceTree=ref12;break;
case 13:activeReferenceTree=ref13;break;
case 14:activeReferenceTree=ref14;break;
case 21:activeReferenceTree=ref21;break;
default:activeReferenceTree=null;break;
}
}

/// <summary>
/// Exposes the action enum type used for the casts in LastTickedAction.
/// </summary>
public override System.Type LibraryActions{
get{return typeof(BLBehaviourLibrary.ActionType);}
}

public override bool TickActive{
get{return tickActive;}
}

public override int ActiveContext{
get{return (int)activeContext;}
// Stores any int as a ContextType through a cast, so values outside the enum are kept as they are.
set{activeContext=(BLBehaviourLibrary.ContextType)value;}
}

public override float Frequency{
get{return 5f;}
}

public override int ActiveID{
get{return activeID;}
}

public override string ActiveStringParameter{
get{return activeStringParameter;}
}

public override float ActiveFloatParameter{
get{return activeFloatParameter;}
}

public override Behave.Runtime.IAgent ActiveAgent{
get{return activeAgent;}
}

public override object ActiveData{
get{return activeData;}
}

public override int LastTicked{
get{return lastTicked;}
}

public override int LastTickedAction{
get{return (int)lastTickedAction;}
// Writing the last action also overwrites lastTicked, which LastTickedDecorator's setter shares.
set{lastTickedAction=(BLBehaviourLibrary.ActionType)value;lastTicked=(int)lastTickedAction;}
}

public override int LastTickedDecorator{
get{return (int)lastTickedDecorator;}
set{lastTickedDecorator=(BLBehaviourLibrary.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}
}

public override float LastTickTime{
get{return lastTickTime;}
}

public override string Name{
get{return "MOB/GoldenSpiderBehaviour";}
}

public override string ToString(){
return Name;
}


public override int ActiveComponent{
get{return activeComponent;}
}

public override bool TickInit{
get{return init;}
}

public override Behave.Runtime.Tree ActiveReferenceTree{
get{return activeReferenceTree;}
}

public override int DataSize{
get{return 670;}
}

public override bool DebugAvailable{
get{return false;}
}

public override byte[] AssetData{
get{return null;}
}

public override bool Plugged{
// Always reports true. The setter discards the assigned value.
get{return true;}
set{}
}

/// <summary>
/// Routes one action or decorator ID to its delegates. The ID, string and float are exposed through
/// ActiveID, ActiveStringParameter and ActiveFloatParameter for the duration of the call. Example:
/// with init true, an init forward that returns Success has its result dropped, and the tick
/// forward is then called in the same call. If there is no tick forward,
/// sender.ActiveAgent.Tick(sender) supplies the result.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter){
Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Success;
activeID=id;
this.init=init;
activeStringParameter=stringParameter;
activeFloatParameter=floatParameter;
// Every case follows one pattern. A Running result from the init forward, called only when init is
// true, is returned as is. Otherwise the tick forward's result is used, or the agent's Tick when
// no tick forward is set.
switch(id){
case 29:
if(init&&AIFStop!=null&&AIFStop(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFStop!=null)result=ATFStop(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 33:
if(init&&AIFWait!=null&&AIFWait(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFWait!=null)result=ATFWait(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 27:
if(init&&AIFStartAnimation!=null&&AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFStartAnimation!=null)result=ATFStartAnimation(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 22:
if(init&&AIFRandomRotate!=null&&AIFRandomRotate(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFRandomRotate!=null)result=ATFRandomRotate(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 34:
if(init&&AIFWalkRandomDir!=null&&AIFWalkRandomDir(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFWalkRandomDir!=null)result=ATFWalkRandomDir(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 24:
if(init&&AIFSeekTarget!=null&&AIFSeekTarget(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFSeekTarget!=null)result=ATFSeekTarget(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 3:
if(init&&AIFAttack!=null&&AIFAttack(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFAttack!=null)result=ATFAttack(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 12:
if(init&&AIFEvadeTarget!=null&&AIFEvadeTarget(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFEvadeTarget!=null)result=ATFEvadeTarget(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 8:
if(init&&AIFDieEffect!=null&&AIFDieEffect(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFDieEffect!=null)result=ATFDieEffect(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 19:
if(init&&AIFNotifyDeath!=null&&AIFNotifyDeath(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFNotifyDeath!=null)result=ATFNotifyDeath(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 1:
if(init&&AIFAdjustExperience!=null&&AIFAdjustExperience(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFAdjustExperience!=null)result=ATFAdjustExperience(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 7:
if(init&&AIFDestroy!=null&&AIFDestroy(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFDestroy!=null)result=ATFDestroy(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 9:
if(init&&AIFDieForMother!=null&&AIFDieForMother(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(ATFDieForMother!=null)result=ATFDieForMother(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 36:
if(init&&DIFDuration!=null&&DIFDuration(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFDuration!=null)result=DTFDuration(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 42:
if(init&&DIFWhileAlive!=null&&DIFWhileAlive(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileAlive!=null)result=DTFWhileAlive(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 58:
if(init&&DIFWhileTargetNotInRange!=null&&DIFWhileTargetNotInRange(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileTargetNotInRange!=null)result=DTFWhileTargetNotInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 54:
if(init&&DIFWhileTargetInRange!=null&&DIFWhileTargetInRange(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileTargetInRange!=null)result=DTFWhileTargetInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 45:
if(init&&DIFWhileHealth!=null&&DIFWhileHealth(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileHealth!=null)result=DTFWhileHealth(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 48:
if(init&&DIFWhileNotHealth!=null&&DIFWhileNotHealth(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileNotHealth!=null)result=DTFWhileNotHealth(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 47:
if(init&&DIFWhileNotCreative!=null&&DIFWhileNotCreative(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileNotCreative!=null)result=DTFWhileNotCreative(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 50:
if(init&&DIFWhileNotSpendTime!=null&&DIFWhileNotSpendTime(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileNotSpendTime!=null)result=DTFWhileNotSpendTime(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
case 53:
if(init&&DIFWhileSpendTime!=null&&DIFWhileSpendTime(sender)==Behave.Runtime.BehaveResult.Running)result=Behave.Runtime.BehaveResult.Running;
else if(DTFWhileSpendTime!=null)result=DTFWhileSpendTime(sender);
else result=sender.ActiveAgent.Tick(sender);
break;
// An ID this tree does not contain is logged as an error and reported as Failure.
default:Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);result=Behave.Runtime.BehaveResult.Failure;break;
}
// The parameters are cleared so that a later read of ActiveID or the parameter properties outside
// a dispatch sees -1, an empty string and 0.
activeID=-1;
activeStringParameter=string.Empty;
activeFloatParameter=0f;
return result;
}

/// <summary>
/// Looks up the reset forward for the ID. If one is set, it is called and the method returns early.
/// Otherwise, and for any unknown ID, control reaches the agent's Reset below.
/// </summary>
public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter){
activeID=id;
activeStringParameter=stringParameter;
activeFloatParameter=floatParameter;
switch(id){
case 29:
if(ARFStop!=null){ARFStop(sender);activeID=-1;return;}
break;
case 33:
if(ARFWait!=null){ARFWait(sender);activeID=-1;return;}
break;
case 27:
if(ARFStartAnimation!=null){ARFStartAnimation(sender);activeID=-1;return;}
break;
case 22:
if(ARFRandomRotate!=null){ARFRandomRotate(sender);activeID=-1;return;}
break;
case 34:
if(ARFWalkRandomDir!=null){ARFWalkRandomDir(sender);activeID=-1;return;}
break;
case 24:
if(ARFSeekTarget!=null){ARFSeekTarget(sender);activeID=-1;return;}
break;
case 3:
if(ARFAttack!=null){ARFAttack(sender);activeID=-1;return;}
break;
case 12:
if(ARFEvadeTarget!=null){ARFEvadeTarget(sender);activeID=-1;return;}
break;
case 8:
if(ARFDieEffect!=null){ARFDieEffect(sender);activeID=-1;return;}
break;
case 19:
if(ARFNotifyDeath!=null){ARFNotifyDeath(sender);activeID=-1;return;}
break;
case 1:
if(ARFAdjustExperience!=null){ARFAdjustExperience(sender);activeID=-1;return;}
break;
case 7:
if(ARFDestroy!=null){ARFDestroy(sender);activeID=-1;return;}
break;
case 9:
if(ARFDieForMother!=null){ARFDieForMother(sender);activeID=-1;return;}
break;
case 36:
if(DRFDuration!=null){DRFDuration(sender);activeID=-1;return;}
break;
case 42:
if(DRFWhileAlive!=null){DRFWhileAlive(sender);activeID=-1;return;}
break;
case 58:
if(DRFWhileTargetNotInRange!=null){DRFWhileTargetNotInRange(sender);activeID=-1;return;}
break;
case 54:
if(DRFWhileTargetInRange!=null){DRFWhileTargetInRange(sender);activeID=-1;return;}
break;
case 45:
if(DRFWhileHealth!=null){DRFWhileHealth(sender);activeID=-1;return;}
break;
case 48:
if(DRFWhileNotHealth!=null){DRFWhileNotHealth(sender);activeID=-1;return;}
break;
case 47:
if(DRFWhileNotCreative!=null){DRFWhileNotCreative(sender);activeID=-1;return;}
break;
case 50:
if(DRFWhileNotSpendTime!=null){DRFWhileNotSpendTime(sender);activeID=-1;return;}
break;
case 53:
if(DRFWhileSpendTime!=null){DRFWhileSpendTime(sender);activeID=-1;return;}
break;
}
// Fallback for IDs that have no reset forward, including IDs that match no case.
sender.ActiveAgent.Reset(sender);
activeID=-1;
activeStringParameter=string.Empty;
activeFloatParameter=0f;
}

/// <summary>
/// Assigning replaces the previous delegate for that ID rather than combining with it. The return
/// value is true only for the IDs this tree dispatches. Passing null empties the slot, which
/// restores the agent fallback.
/// </summary>
public override bool SetInitForward(int id,Behave.Runtime.TickForward init){
switch(id){
case 29:AIFStop=init;break;
case 33:AIFWait=init;break;
case 27:AIFStartAnimation=init;break;
case 22:AIFRandomRotate=init;break;
case 34:AIFWalkRandomDir=init;break;
case 24:AIFSeekTarget=init;break;
case 3:AIFAttack=init;break;
case 12:AIFEvadeTarget=init;break;
case 8:AIFDieEffect=init;break;
case 19:AIFNotifyDeath=init;break;
case 1:AIFAdjustExperience=init;break;
case 7:AIFDestroy=init;break;
case 9:AIFDieForMother=init;break;
case 36:DIFDuration=init;break;
case 42:DIFWhileAlive=init;break;
case 58:DIFWhileTargetNotInRange=init;break;
case 54:DIFWhileTargetInRange=init;break;
case 45:DIFWhileHealth=init;break;
case 48:DIFWhileNotHealth=init;break;
case 47:DIFWhileNotCreative=init;break;
case 50:DIFWhileNotSpendTime=init;break;
case 53:DIFWhileSpendTime=init;break;
default:return false;
}
return true;
}

/// <summary>
/// Same ID set and replace semantics as SetInitForward, applied to the tick slots.
/// </summary>
public override bool SetTickForward(int id,Behave.Runtime.TickForward tick){
switch(id){
case 29:ATFStop=tick;break;
case 33:ATFWait=tick;break;
case 27:ATFStartAnimation=tick;break;
case 22:ATFRandomRotate=tick;break;
case 34:ATFWalkRandomDir=tick;break;
case 24:ATFSeekTarget=tick;break;
case 3:ATFAttack=tick;break;
case 12:ATFEvadeTarget=tick;break;
case 8:ATFDieEffect=tick;break;
case 19:ATFNotifyDeath=tick;break;
case 1:ATFAdjustExperience=tick;break;
case 7:ATFDestroy=tick;break;
case 9:ATFDieForMother=tick;break;
case 36:DTFDuration=tick;break;
case 42:DTFWhileAlive=tick;break;
case 58:DTFWhileTargetNotInRange=tick;break;
case 54:DTFWhileTargetInRange=tick;break;
case 45:DTFWhileHealth=tick;break;
case 48:DTFWhileNotHealth=tick;break;
case 47:DTFWhileNotCreative=tick;break;
case 50:DTFWhileNotSpendTime=tick;break;
case 53:DTFWhileSpendTime=tick;break;
default:return false;
}
return true;
}

/// <summary>
/// Same ID set and replace semantics as SetInitForward, applied to the reset slots.
/// </summary>
public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset){
switch(id){
case 29:ARFStop=reset;break;
case 33:ARFWait=reset;break;
case 27:ARFStartAnimation=reset;break;
case 22:ARFRandomRotate=reset;break;
case 34:ARFWalkRandomDir=reset;break;
case 24:ARFSeekTarget=reset;break;
case 3:ARFAttack=reset;break;
case 12:ARFEvadeTarget=reset;break;
case 8:ARFDieEffect=reset;break;
case 19:ARFNotifyDeath=reset;break;
case 1:ARFAdjustExperience=reset;break;
case 7:ARFDestroy=reset;break;
case 9:ARFDieForMother=reset;break;
case 36:DRFDuration=reset;break;
case 42:DRFWhileAlive=reset;break;
case 58:DRFWhileTargetNotInRange=reset;break;
case 54:DRFWhileTargetInRange=reset;break;
case 45:DRFWhileHealth=reset;break;
case 48:DRFWhileNotHealth=reset;break;
case 47:DRFWhileNotCreative=reset;break;
case 50:DRFWhileNotSpendTime=reset;break;
case 53:DRFWhileSpendTime=reset;break;
default:return false;
}
return true;
}

/// <summary>
/// Returns without doing anything for a null target. Otherwise it hands the base three-argument
/// overload each of the 22 dispatched IDs paired with a name. For example, 29 is paired with
/// "StopAction" and 42 with "WhileAliveDecorator".
/// </summary>
public override void ReflectForwards(object target){
if(target==null)return;
ReflectForwards(target,29,"StopAction");
ReflectForwards(target,33,"WaitAction");
ReflectForwards(target,27,"StartAnimationAction");
ReflectForwards(target,22,"RandomRotateAction");
ReflectForwards(target,34,"WalkRandomDirAction");
ReflectForwards(target,24,"SeekTargetAction");
ReflectForwards(target,3,"AttackAction");
ReflectForwards(target,12,"EvadeTargetAction");
ReflectForwards(target,8,"DieEffectAction");
ReflectForwards(target,19,"NotifyDeathAction");
ReflectForwards(target,1,"AdjustExperienceAction");
ReflectForwards(target,7,"DestroyAction");
ReflectForwards(target,9,"DieForMotherAction");
ReflectForwards(target,36,"DurationDecorator");
ReflectForwards(target,42,"WhileAliveDecorator");
ReflectForwards(target,58,"WhileTargetNotInRangeDecorator");
ReflectForwards(target,54,"WhileTargetInRangeDecorator");
ReflectForwards(target,45,"WhileHealthDecorator");
ReflectForwards(target,48,"WhileNotHealthDecorator");
ReflectForwards(target,47,"WhileNotCreativeDecorator");
ReflectForwards(target,50,"WhileNotSpendTimeDecorator");
ReflectForwards(target,53,"WhileSpendTimeDecorator");
}

/// <summary>
/// Passes every forward slot by reference, together with target, to Resources.ClearDelegate. It
/// covers all 66 slots: three for each of the 22 IDs.
/// </summary>
public override void ResetForwards(object target){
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
Behave.Runtime.Resources.ClearDelegate(ref AIFDieForMother,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFDieForMother,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFDieForMother,target);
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
Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotSpendTime,target);
Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotSpendTime,target);
Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotSpendTime,target);
Behave.Runtime.Resources.ClearDelegate(ref DIFWhileSpendTime,target);
Behave.Runtime.Resources.ClearDelegate(ref DTFWhileSpendTime,target);
Behave.Runtime.Resources.ClearDelegate(ref DRFWhileSpendTime,target);
}

/// <summary>
/// Root node. It runs Tick1 and then Tick14 in order. Example: Tick1 returns Success, idx0 becomes
/// 1 and the tick returns Running; the next Tick calls Tick14, whose Success makes idx0 2, resets
/// the node and returns Success.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender){
rst0=true;
SetActiveComponent(0);
Behave.Runtime.BehaveResult result;
switch(idx0){
case 0:result=Tick1(sender);break;
case 1:result=Tick14(sender);break;
// An idx0 outside 0..1 resets the node and reports Success.
default:Reset0(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx0++;
if(idx0>=2){
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
 
// A finished child that is not the last does not start its sibling in the same tick. The sibling
// begins on the next call.
return Behave.Runtime.BehaveResult.Running;
 
// The first failing child resets the whole node, including idx0, so the next tick restarts from
// Tick1.
case Behave.Runtime.BehaveResult.Failure:
Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Skipped unless Tick0 has run since its last reset. Otherwise it rewinds the index and cascades
/// into both children.
/// </summary>
private void Reset0(Behave.Runtime.Tree sender){
if(!rst0)return;
idx0=0;
Reset1(sender);Reset14(sender);
rst0=false;
}

/// <summary>
/// Decorator node with ID 42 wrapping Tick16. When the decorator returns Success, the child's
/// result decides the node's result. When it returns Failure, the node resets and reports Success.
/// When it returns Running, the child is ticked, restarted on finishing, and the node stays
/// Running. The same shape repeats for every decorator node below.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender){
rst1=true;
SetActiveComponent(1);
var decoratorState=sender.TickAgent(42,init1,sender,string.Empty,0f);
sender.LastTickedDecorator=42;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick16(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset1(sender);
return Behave.Runtime.BehaveResult.Failure;
}
// The child is still running, so init1 is cleared and later ticks do not run the decorator's init
// forward again.
init1=false;
return Behave.Runtime.BehaveResult.Running;
 
// Decorator Failure becomes Success for the parent. The child is not ticked, and both decorator
// and child are reset.
case Behave.Runtime.BehaveResult.Failure:
Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
}
// Running-decorator branch. The child's result is ignored except that a finished child is reset,
// so it starts over on the next tick while the decorator keeps the node Running.
switch(Tick16(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset16(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset16(sender);
break;
}
init1=false;
return Behave.Runtime.BehaveResult.Running;
}

/// <summary>
/// Resets the decorator through the sender's ResetAgent with the same ID and parameters used for
/// ticking, then resets the child. init1 goes back to true so the next entry runs the init forward
/// again.
/// </summary>
private void Reset1(Behave.Runtime.Tree sender){
if(!rst1)return;
init1=true;
sender.ResetAgent(42,sender,string.Empty,0f);
Reset16(sender);
rst1=false;
}

/// <summary>
/// Runs Tick3 and then Tick13 in order, one child per tick. It fails as soon as either child fails
/// and succeeds when both succeed.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender){
rst2=true;
SetActiveComponent(2);
Behave.Runtime.BehaveResult result;
switch(idx2){
case 0:result=Tick3(sender);break;
case 1:result=Tick13(sender);break;
default:Reset2(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx2++;
if(idx2>=2){
Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset2(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

private void Reset2(Behave.Runtime.Tree sender){
if(!rst2)return;
idx2=0;
Reset3(sender);Reset13(sender);
rst2=false;
}

/// <summary>
/// Decorator ID 47 around the Tick4 sequence, following the decorator pattern described at Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender){
rst3=true;
SetActiveComponent(3);
var decoratorState=sender.TickAgent(47,init3,sender,string.Empty,0f);
sender.LastTickedDecorator=47;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick4(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset3(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init3=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick4(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset4(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
break;
}
init3=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset3(Behave.Runtime.Tree sender){
if(!rst3)return;
init3=true;
sender.ResetAgent(47,sender,string.Empty,0f);
Reset4(sender);
rst3=false;
}

/// <summary>
/// Runs Tick5 and then Tick7 in order, one child per tick. A Failure from either child resets the
/// node and fails it.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender){
rst4=true;
SetActiveComponent(4);
Behave.Runtime.BehaveResult result;
switch(idx4){
case 0:result=Tick5(sender);break;
case 1:result=Tick7(sender);break;
default:Reset4(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx4++;
if(idx4>=2){
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

private void Reset4(Behave.Runtime.Tree sender){
if(!rst4)return;
idx4=0;
Reset5(sender);Reset7(sender);
rst4=false;
}

/// <summary>
/// Decorator ID 58 with float parameter 20 around subtree ref6. The 20 reaches the decorator's
/// delegates through ActiveFloatParameter. Example: a Failure from the decorator makes this node
/// return Success, so Tick4 moves on to Tick7 on the next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender){
rst5=true;
SetActiveComponent(5);
var decoratorState=sender.TickAgent(58,init5,sender,string.Empty,20f);
sender.LastTickedDecorator=58;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick6(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset5(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init5=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick6(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset6(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset6(sender);
break;
}
init5=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset5(Behave.Runtime.Tree sender){
if(!rst5)return;
init5=true;
// The reset passes the same float, 20, that ticking uses.
sender.ResetAgent(58,sender,string.Empty,20f);
Reset6(sender);
rst5=false;
}

/// <summary>
/// Ticks subtree ref6 with the sender's agent and data. Success or Failure resets the subtree
/// before being passed up, and any other result is reported as Running.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender){
rst6=true;
SetActiveComponent(6);
var result=ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset6(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset6(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets ref6 only if it was ticked since its last reset, again using the sender's agent and data.
/// </summary>
private void Reset6(Behave.Runtime.Tree sender){
if(!rst6)return;
ref6.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst6=false;
}

/// <summary>
/// Decorator ID 54 with float parameter 20 around the Tick8 sequence, following the decorator
/// pattern described at Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender){
rst7=true;
SetActiveComponent(7);
var decoratorState=sender.TickAgent(54,init7,sender,string.Empty,20f);
sender.LastTickedDecorator=54;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick8(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset7(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init7=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick8(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset8(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset8(sender);
break;
}
init7=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset7(Behave.Runtime.Tree sender){
if(!rst7)return;
init7=true;
sender.ResetAgent(54,sender,string.Empty,20f);
Reset8(sender);
rst7=false;
}

/// <summary>
/// Runs Tick9 and then Tick11 in order, one child per tick. Failure of either child resets and
/// fails the node.
/// </summary>
private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender){
rst8=true;
SetActiveComponent(8);
Behave.Runtime.BehaveResult result;
switch(idx8){
case 0:result=Tick9(sender);break;
case 1:result=Tick11(sender);break;
default:Reset8(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx8++;
if(idx8>=2){
Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset8(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

private void Reset8(Behave.Runtime.Tree sender){
if(!rst8)return;
idx8=0;
Reset9(sender);Reset11(sender);
rst8=false;
}

/// <summary>
/// Decorator ID 45 with float parameter 0.5 around subtree ref10. If the decorator fails, the node
/// reports Success, and Tick8 goes on to Tick11 on the next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender){
rst9=true;
SetActiveComponent(9);
var decoratorState=sender.TickAgent(45,init9,sender,string.Empty,0.5f);
sender.LastTickedDecorator=45;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick10(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset9(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset9(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init9=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset9(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick10(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset10(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset10(sender);
break;
}
init9=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset9(Behave.Runtime.Tree sender){
if(!rst9)return;
init9=true;
sender.ResetAgent(45,sender,string.Empty,0.5f);
Reset10(sender);
rst9=false;
}

/// <summary>
/// Ticks subtree ref10 as a leaf. A finished result resets it, and anything other than Success or
/// Failure is reported as Running.
/// </summary>
private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender){
rst10=true;
SetActiveComponent(10);
var result=ref10.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset10(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset10(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets ref10 only if it was ticked since its last reset.
/// </summary>
private void Reset10(Behave.Runtime.Tree sender){
if(!rst10)return;
ref10.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst10=false;
}

/// <summary>
/// Decorator ID 48 with float parameter 0.5 around subtree ref12, following the decorator pattern
/// described at Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender){
rst11=true;
SetActiveComponent(11);
var decoratorState=sender.TickAgent(48,init11,sender,string.Empty,0.5f);
sender.LastTickedDecorator=48;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick12(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset11(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init11=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick12(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset12(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset12(sender);
break;
}
init11=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset11(Behave.Runtime.Tree sender){
if(!rst11)return;
init11=true;
sender.ResetAgent(48,sender,string.Empty,0.5f);
Reset12(sender);
rst11=false;
}

/// <summary>
/// Ticks subtree ref12 as a leaf and resets it whenever it finishes.
/// </summary>
private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender){
rst12=true;
SetActiveComponent(12);
var result=ref12.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset12(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset12(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

private void Reset12(Behave.Runtime.Tree sender){
if(!rst12)return;
ref12.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst12=false;
}

/// <summary>
/// Ticks subtree ref13, the second step of Tick2. It is a separate instance from ref6, so its state
/// is independent.
/// </summary>
private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender){
rst13=true;
SetActiveComponent(13);
var result=ref13.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset13(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets ref13 only if it was ticked since its last reset.
/// </summary>
private void Reset13(Behave.Runtime.Tree sender){
if(!rst13)return;
ref13.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst13=false;
}

/// <summary>
/// Ticks subtree ref14, the second step of the root. It is reached only after Tick1 has returned
/// Success.
/// </summary>
private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender){
rst14=true;
SetActiveComponent(14);
var result=ref14.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset14(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset14(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

private void Reset14(Behave.Runtime.Tree sender){
if(!rst14)return;
ref14.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst14=false;
}

/// <summary>
/// Decorator ID 50 with float parameter 30 around the Tick2 sequence. It is the first child of
/// Tick16.
/// </summary>
private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender){
rst15=true;
SetActiveComponent(15);
var decoratorState=sender.TickAgent(50,init15,sender,string.Empty,30f);
sender.LastTickedDecorator=50;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick2(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset15(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset15(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init15=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset15(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick2(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset2(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset2(sender);
break;
}
init15=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset15(Behave.Runtime.Tree sender){
if(!rst15)return;
init15=true;
// Resetting passes the same float, 30, that ticking uses, then cascades into Tick2's branch.
sender.ResetAgent(50,sender,string.Empty,30f);
Reset2(sender);
rst15=false;
}

/// <summary>
/// Runs Tick15 and then Tick17 in order, one child per tick. It is the child of the ID 42 decorator
/// in Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender){
rst16=true;
SetActiveComponent(16);
Behave.Runtime.BehaveResult result;
switch(idx16){
case 0:result=Tick15(sender);break;
case 1:result=Tick17(sender);break;
default:Reset16(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx16++;
if(idx16>=2){
Reset16(sender);
return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset16(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Rewinds to Tick15 and resets both children, each of which returns early if it has not run.
/// </summary>
private void Reset16(Behave.Runtime.Tree sender){
if(!rst16)return;
idx16=0;
Reset15(sender);Reset17(sender);
rst16=false;
}

/// <summary>
/// Decorator ID 53 with float parameter 30 around the Tick18 sequence, following the decorator
/// pattern described at Tick1.
/// </summary>
private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender){
rst17=true;
SetActiveComponent(17);
var decoratorState=sender.TickAgent(53,init17,sender,string.Empty,30f);
sender.LastTickedDecorator=53;
switch(decoratorState){
case Behave.Runtime.BehaveResult.Success:
switch(Tick18(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset17(sender);
return Behave.Runtime.BehaveResult.Failure;
}
init17=false;
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch(Tick18(sender)){
case Behave.Runtime.BehaveResult.Success:
Reset18(sender);
break;
case Behave.Runtime.BehaveResult.Failure:
Reset18(sender);
break;
}
init17=false;
return Behave.Runtime.BehaveResult.Running;
}

private void Reset17(Behave.Runtime.Tree sender){
if(!rst17)return;
init17=true;
sender.ResetAgent(53,sender,string.Empty,30f);
Reset18(sender);
rst17=false;
}

/// <summary>
/// Three-child sequence. Unlike the other sequences, it moves straight on to the next child within
/// the same call after a Success. Example: Tick19 succeeds, idx18 becomes 1 and the method calls
/// itself; Tick20 succeeds, idx18 becomes 2 and it calls itself again; Tick21 succeeds, idx18
/// reaches 3 and the node resets and returns Success, all in one tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender){
rst18=true;
SetActiveComponent(18);
Behave.Runtime.BehaveResult result;
switch(idx18){
case 0:result=Tick19(sender);break;
case 1:result=Tick20(sender);break;
case 2:result=Tick21(sender);break;
// An idx18 outside 0..2 resets the node and reports Success.
default:Reset18(sender);return Behave.Runtime.BehaveResult.Success;
}
switch(result){
case Behave.Runtime.BehaveResult.Success:
idx18++;
if(idx18>=3){
Reset18(sender);
return Behave.Runtime.BehaveResult.Success;
}
// The recursion depth is bounded by the three children. A Running child ends the chain and leaves
// idx18 pointing at that child for the next tick.
if(idx18==1)return Tick18(sender);
if(idx18==2)return Tick18(sender);
return Behave.Runtime.BehaveResult.Running;
 
case Behave.Runtime.BehaveResult.Failure:
Reset18(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Rewinds to the first child and resets all three children.
/// </summary>
private void Reset18(Behave.Runtime.Tree sender){
if(!rst18)return;
idx18=0;
Reset19(sender);Reset20(sender);Reset21(sender);
rst18=false;
}

/// <summary>
/// Action leaf dispatching ID 29 through the sender's TickAgent with no parameters, and recording
/// 29 as the last ticked action.
/// </summary>
private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender){
rst19=true;
SetActiveComponent(19);
var result=sender.TickAgent(29,init19,sender,string.Empty,0f);
sender.LastTickedAction=29;
 
// init19 stays true after the action finishes and is false only while it is Running. An action
// that finishes is therefore re-initialised on its next run even without a reset.
init19=!(result==Behave.Runtime.BehaveResult.Running);
if(result==Behave.Runtime.BehaveResult.Success){
Reset19(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(result==Behave.Runtime.BehaveResult.Failure){
Reset19(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets action 29 through the sender's ResetAgent and re-arms its init flag.
/// </summary>
private void Reset19(Behave.Runtime.Tree sender){
if(!rst19)return;
init19=true;
sender.ResetAgent(29,sender,string.Empty,0f);
rst19=false;
}

/// <summary>
/// Action leaf for ID 9. It follows the same init-flag and reset handling as Tick19 and runs only
/// after action 29 has succeeded.
/// </summary>
private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender){
rst20=true;
SetActiveComponent(20);
var result=sender.TickAgent(9,init20,sender,string.Empty,0f);
sender.LastTickedAction=9;
 
init20=!(result==Behave.Runtime.BehaveResult.Running);
if(result==Behave.Runtime.BehaveResult.Success){
Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(result==Behave.Runtime.BehaveResult.Failure){
Reset20(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets action 9 through the sender's ResetAgent and re-arms its init flag.
/// </summary>
private void Reset20(Behave.Runtime.Tree sender){
if(!rst20)return;
init20=true;
sender.ResetAgent(9,sender,string.Empty,0f);
rst20=false;
}

/// <summary>
/// Final step of Tick18. It ticks subtree ref21, a separate instance from ref14, and resets it
/// whenever it finishes.
/// </summary>
private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender){
rst21=true;
SetActiveComponent(21);
var result=ref21.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(result){
case Behave.Runtime.BehaveResult.Success:
Reset21(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset21(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}				

/// <summary>
/// Resets ref21 only if it was ticked since its last reset.
/// </summary>
private void Reset21(Behave.Runtime.Tree sender){
if(!rst21)return;
ref21.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst21=false;
}
}
