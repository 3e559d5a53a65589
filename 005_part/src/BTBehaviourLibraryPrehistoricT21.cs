/*
 * Runs a fixed behaviour tree named "FLYING/LavaDragonChase" for an agent: a root sequence plays a
 * run animation, performs an attack sequence, seeks a target, conditionally jumps and flies, then
 * hands over to a referenced subtree. Each node is a TickN/ResetN method pair. Tick methods keep
 * their progress in per-node index, init and reset flags between calls, so a Running node resumes
 * on the next Tick instead of restarting. Actions and decorators are identified by numeric ids and
 * sent to sender.TickAgent and sender.ResetAgent. Those calls use the init, tick and reset
 * delegates bound for that id, or fall back to the agent's own Tick and Reset.
 */
using System;
using Behave.Runtime;
/// <summary>
/// The Tree overrides mostly report this instance's current tick state. The behaviour itself lives
/// in the private TickN/ResetN methods further down.
/// </summary>
public class BTBehaviourLibraryPrehistoricT21:Behave.Runtime.Tree
{int activeComponent=-1;
int activeID=-1;
string activeStringParameter=string.Empty;
float activeFloatParameter;
BLBehaviourLibraryPrehistoric.ContextType activeContext=BLBehaviourLibraryPrehistoric.ContextType.Unknown;
BLBehaviourLibraryPrehistoric.ActionType lastTickedAction=BLBehaviourLibraryPrehistoric.ActionType.Unknown;
BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator=BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
Behave.Runtime.IAgent activeAgent;
object activeData;
Behave.Runtime.Tree activeReferenceTree;
/// <summary>
/// lastTickTime is stamped from Behave.Runtime.Resources.Time at the start of each public Tick.
/// </summary>
float lastTickTime;
int lastTicked;
/// <summary>
/// tickActive is true only while Tick is inside Tick0. Reset checks it so the node state is not
/// rewound while a tick is walking it.
/// </summary>
bool tickActive;
/// <summary>
/// resetRequest records a Reset that arrived during a tick. Tick runs that Reset once the tick has
/// finished.
/// </summary>
bool resetRequest;
/// <summary>
/// init mirrors the init argument of the current TickAgent call and is exposed through TickInit.
/// </summary>
bool init;
/// <summary>
/// Each action or decorator id has three delegates. AIF* runs on the first tick of a node, ATF*
/// replaces the agent's Tick, and ARF* replaces the agent's Reset. A null delegate means the
/// fallback is used.
/// </summary>
Behave.Runtime.TickForward AIFStop;
Behave.Runtime.TickForward ATFStop;
Behave.Runtime.ResetForward ARFStop;
Behave.Runtime.TickForward AIFStartAnimation;
Behave.Runtime.TickForward ATFStartAnimation;
Behave.Runtime.ResetForward ARFStartAnimation;
Behave.Runtime.TickForward AIFWait;
Behave.Runtime.TickForward ATFWait;
Behave.Runtime.ResetForward ARFWait;
Behave.Runtime.TickForward AIFAttack;
Behave.Runtime.TickForward ATFAttack;
Behave.Runtime.ResetForward ARFAttack;
Behave.Runtime.TickForward AIFEnableBreath;
Behave.Runtime.TickForward ATFEnableBreath;
Behave.Runtime.ResetForward ARFEnableBreath;
Behave.Runtime.TickForward AIFFly;
Behave.Runtime.TickForward ATFFly;
Behave.Runtime.ResetForward ARFFly;
Behave.Runtime.TickForward AIFEvadeTarget;
Behave.Runtime.TickForward ATFEvadeTarget;
Behave.Runtime.ResetForward ARFEvadeTarget;
Behave.Runtime.TickForward AIFJump;
Behave.Runtime.TickForward ATFJump;
Behave.Runtime.ResetForward ARFJump;
Behave.Runtime.TickForward AIFAttackWizard;
Behave.Runtime.TickForward ATFAttackWizard;
Behave.Runtime.ResetForward ARFAttackWizard;
Behave.Runtime.TickForward AIFDragonSeekTarget;
Behave.Runtime.TickForward ATFDragonSeekTarget;
Behave.Runtime.ResetForward ARFDragonSeekTarget;
Behave.Runtime.TickForward DIFDuration;
Behave.Runtime.TickForward DTFDuration;
Behave.Runtime.ResetForward DRFDuration;
Behave.Runtime.TickForward DIFIfRandom;
Behave.Runtime.TickForward DTFIfRandom;
Behave.Runtime.ResetForward DRFIfRandom;
Behave.Runtime.TickForward DIFIfTargetHigh;
Behave.Runtime.TickForward DTFIfTargetHigh;
Behave.Runtime.ResetForward DRFIfTargetHigh;
/// <summary>
/// idxN is the current child position of sequence node N. initN tells whether the next TickAgent
/// call for leaf N is a first tick. rstN is set when node N is ticked, and ResetN does nothing
/// unless it is set.
/// </summary>
int idx0;bool rst0;
bool init1=true;bool rst1;
bool init2=true;bool rst2;
bool init3=true;bool rst3;
int idx4;bool rst4;
bool init5=true;bool rst5;
bool init6=true;bool rst6;
/// <summary>
/// The subtree used by node 7. It is created once per instance, and Reset7 resets it rather than
/// replacing it.
/// </summary>
BTBehaviourLibraryPrehistoricT16 ref7=new BTBehaviourLibraryPrehistoricT16();
bool rst7;
int idx8;bool rst8;
bool init9=true;bool rst9;
bool init10=true;bool rst10;
bool init11=true;bool rst11;
bool init12=true;bool rst12;
/// <summary>
/// Init(agent) comes before ReflectForwards, so the agent is registered before delegates are bound
/// from its methods by name. Passing reflectAgent as false leaves every forward null until the
/// Set*Forward methods are called.
/// </summary>
internal BTBehaviourLibraryPrehistoricT21(Behave.Runtime.IAgent agent,bool reflectAgent)
{Behave.Runtime.Core.Init();
if(resetRequest)
{}
Init(agent);
if(reflectAgent)ReflectForwards(agent);
}
internal BTBehaviourLibraryPrehistoricT21(Behave.Runtime.IAgent agent):this(agent,true)
{}
/// <summary>
/// This constructor skips Init and delegate reflection. Agent setup is left to the caller.
/// </summary>
internal BTBehaviourLibraryPrehistoricT21()
{Behave.Runtime.Core.Init();
}
public override System.Type LibraryActions
{get{return typeof(BLBehaviourLibraryPrehistoric.ActionType);}
}
public override bool TickActive
{get{return tickActive;}
}
public override int ActiveContext
{get{return(int)activeContext;}
set{activeContext=(BLBehaviourLibraryPrehistoric.ContextType)value;}
}
public override float Frequency
{get{return 3f;}
}
public override int ActiveID
{get{return activeID;}
}
public override string ActiveStringParameter
{get{return activeStringParameter;}
}
public override float ActiveFloatParameter
{get{return activeFloatParameter;}
}
public override Behave.Runtime.IAgent ActiveAgent
{get{return activeAgent;}
}
public override object ActiveData
{get{return activeData;}
}
public override int LastTicked
{get{return lastTicked;}
}
/// <summary>
/// The setter also copies the value into lastTicked. LastTicked therefore reports whichever action
/// or decorator was set most recently.
/// </summary>
public override int LastTickedAction
{get{return(int)lastTickedAction;}
set{lastTickedAction=(BLBehaviourLibraryPrehistoric.ActionType)value;lastTicked=(int)lastTickedAction;}
}
public override int LastTickedDecorator
{get{return(int)lastTickedDecorator;}
set{lastTickedDecorator=(BLBehaviourLibraryPrehistoric.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}
}
public override float LastTickTime
{get{return lastTickTime;}
}
public override string Name
{get{return"FLYING/LavaDragonChase";}
}
public override string ToString()
{return Name;}
public override int ActiveComponent
{get{return activeComponent;}
}
public override bool TickInit
{get{return init;}
}
public override Behave.Runtime.Tree ActiveReferenceTree
{get{return activeReferenceTree;}
}
public override int DataSize
{get{return 294;}
}
public override bool DebugAvailable
{get{return false;}
}
public override byte[] AssetData
{get{return null;}
}
public override bool Plugged
{get{return true;}
set{}
}
/// <summary>
/// Only component 7 has a referenced subtree. Every other id clears ActiveReferenceTree to null.
/// </summary>
void SetActiveComponent(int id)
{activeComponent=id;
switch(id)
{case 7:
activeReferenceTree=ref7;break;
default:activeReferenceTree=null;break;
}
}
/// <summary>
/// Agent and data are visible through ActiveAgent and ActiveData only for the length of Tick0, and
/// both are cleared afterwards. A Reset called from inside the tick is deferred and then run here
/// with the same agent, sender and data.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
{tickActive=true;
activeAgent=agent;
activeData=data;
lastTickTime=Behave.Runtime.Resources.Time;
var ret=Tick0(sender);
activeData=null;
activeAgent=null;
tickActive=false;
if(resetRequest)Reset(agent,sender,data);
return ret;
}
/// <summary>
/// During a tick this only raises resetRequest and returns, so Tick performs the reset afterwards.
/// Otherwise it rewinds every node through Reset0 and sets the last ticked action, last ticked
/// decorator and context back to Unknown.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
{if(tickActive)
{resetRequest=true;
return;
}
resetRequest=false;
activeAgent=agent;
activeData=data;
Reset0(sender);
activeData=null;
activeAgent=null;
lastTickedAction=BLBehaviourLibraryPrehistoric.ActionType.Unknown;
lastTickedDecorator=BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
activeContext=BLBehaviourLibraryPrehistoric.ContextType.Unknown;
}
/// <summary>
/// Every recognised id follows the same three steps. On an init call, an init delegate that returns
/// Failure ends the call with Failure. Otherwise the tick delegate's result is returned. If there
/// is no tick delegate, sender.ActiveAgent.Tick(sender) supplies the result. An init delegate that
/// returns Success or Running does not stop the call: the tick step still runs.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
{Behave.Runtime.BehaveResult ret=Behave.Runtime.BehaveResult.Success;
activeID=id;
this.init=init;
activeStringParameter=stringParameter;
activeFloatParameter=floatParameter;
// The ids handled are 20, 19, 22, 2, 8, 10, 9, 13, 4 and 7 for actions, and 25, 29 and 30 for
// decorators. They match the ids used in SetInitForward, SetTickForward, SetResetForward and
// ReflectForwards.
switch(id)
{case 20:
if(init&&AIFStop!=null&&AIFStop(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFStop!=null)
{ret=ATFStop(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 19:
if(init&&AIFStartAnimation!=null&&AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFStartAnimation!=null)
{ret=ATFStartAnimation(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 22:
if(init&&AIFWait!=null&&AIFWait(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFWait!=null)
{ret=ATFWait(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 2:
if(init&&AIFAttack!=null&&AIFAttack(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFAttack!=null)
{ret=ATFAttack(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 8:
if(init&&AIFEnableBreath!=null&&AIFEnableBreath(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFEnableBreath!=null)
{ret=ATFEnableBreath(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 10:
if(init&&AIFFly!=null&&AIFFly(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFFly!=null)
{ret=ATFFly(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 9:
if(init&&AIFEvadeTarget!=null&&AIFEvadeTarget(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFEvadeTarget!=null)
{ret=ATFEvadeTarget(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 13:
if(init&&AIFJump!=null&&AIFJump(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFJump!=null)
{ret=ATFJump(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 4:
if(init&&AIFAttackWizard!=null&&AIFAttackWizard(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFAttackWizard!=null)
{ret=ATFAttackWizard(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 7:
if(init&&AIFDragonSeekTarget!=null&&AIFDragonSeekTarget(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(ATFDragonSeekTarget!=null)
{ret=ATFDragonSeekTarget(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 25:
if(init&&DIFDuration!=null&&DIFDuration(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(DTFDuration!=null)
{ret=DTFDuration(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 29:
if(init&&DIFIfRandom!=null&&DIFIfRandom(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(DTFIfRandom!=null)
{ret=DTFIfRandom(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
case 30:
if(init&&DIFIfTargetHigh!=null&&DIFIfTargetHigh(sender)==Behave.Runtime.BehaveResult.Failure)
{ret=Behave.Runtime.BehaveResult.Failure;
}
else if(DTFIfTargetHigh!=null)
{ret=DTFIfTargetHigh(sender);
}
else
{ret=sender.ActiveAgent.Tick(sender);
}
break;
// An unknown id is logged and produces Failure, and the nodes above handle it as a failed child.
default:Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
ret=Behave.Runtime.BehaveResult.Failure;
break;
}
// The per-call id and parameters are cleared on every path, so the Active* properties report them
// only while a TickAgent call is in progress.
activeID=-1;
activeStringParameter=string.Empty;
activeFloatParameter=0f;
return ret;
}
/// <summary>
/// When a reset delegate is bound for the id, it runs instead of the agent's Reset. Otherwise the
/// switch breaks and the agent's own Reset is called.
/// </summary>
public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
{activeID=id;
activeStringParameter=stringParameter;
activeFloatParameter=floatParameter;
switch(id)
{case 20:
if(ARFStop!=null)
{ARFStop(sender);
// On this early return only activeID is cleared. ActiveStringParameter and ActiveFloatParameter
// keep the values set above until the next call.
activeID=-1;
return;
}
break;
case 19:
if(ARFStartAnimation!=null)
{ARFStartAnimation(sender);
activeID=-1;
return;
}
break;
case 22:
if(ARFWait!=null)
{ARFWait(sender);
activeID=-1;
return;
}
break;
case 2:
if(ARFAttack!=null)
{ARFAttack(sender);
activeID=-1;
return;
}
break;
case 8:
if(ARFEnableBreath!=null)
{ARFEnableBreath(sender);
activeID=-1;
return;
}
break;
case 10:
if(ARFFly!=null)
{ARFFly(sender);
activeID=-1;
return;
}
break;
case 9:
if(ARFEvadeTarget!=null)
{ARFEvadeTarget(sender);
activeID=-1;
return;
}
break;
case 13:
if(ARFJump!=null)
{ARFJump(sender);
activeID=-1;
return;
}
break;
case 4:
if(ARFAttackWizard!=null)
{ARFAttackWizard(sender);
activeID=-1;
return;
}
break;
case 7:
if(ARFDragonSeekTarget!=null)
{ARFDragonSeekTarget(sender);
activeID=-1;
return;
}
break;
case 25:
if(DRFDuration!=null)
{DRFDuration(sender);
activeID=-1;
return;
}
break;
case 29:
if(DRFIfRandom!=null)
{DRFIfRandom(sender);
activeID=-1;
return;
}
break;
case 30:
if(DRFIfTargetHigh!=null)
{DRFIfTargetHigh(sender);
activeID=-1;
return;
}
break;
}
// This line is reached when no reset delegate is bound for a known id, and also for any id the
// switch does not list.
sender.ActiveAgent.Reset(sender);
activeID=-1;
activeStringParameter=string.Empty;
activeFloatParameter=0f;
}
/// <summary>
/// Stores the delegate for a known id and returns true. An unknown id changes nothing and returns
/// false. Passing null for a known id removes its binding.
/// </summary>
public override bool SetInitForward(int id,Behave.Runtime.TickForward init)
{switch(id)
{case 20:
AIFStop=init;
break;
case 19:
AIFStartAnimation=init;
break;
case 22:
AIFWait=init;
break;
case 2:
AIFAttack=init;
break;
case 8:
AIFEnableBreath=init;
break;
case 10:
AIFFly=init;
break;
case 9:
AIFEvadeTarget=init;
break;
case 13:
AIFJump=init;
break;
case 4:
AIFAttackWizard=init;
break;
case 7:
AIFDragonSeekTarget=init;
break;
case 25:
DIFDuration=init;
break;
case 29:
DIFIfRandom=init;
break;
case 30:
DIFIfTargetHigh=init;
break;
default:
return false;
}
return true;
}
/// <summary>
/// Follows the same id-to-field mapping and return rule as SetInitForward, but for the tick
/// delegates.
/// </summary>
public override bool SetTickForward(int id,Behave.Runtime.TickForward tick)
{switch(id)
{case 20:
ATFStop=tick;
break;
case 19:
ATFStartAnimation=tick;
break;
case 22:
ATFWait=tick;
break;
case 2:
ATFAttack=tick;
break;
case 8:
ATFEnableBreath=tick;
break;
case 10:
ATFFly=tick;
break;
case 9:
ATFEvadeTarget=tick;
break;
case 13:
ATFJump=tick;
break;
case 4:
ATFAttackWizard=tick;
break;
case 7:
ATFDragonSeekTarget=tick;
break;
case 25:
DTFDuration=tick;
break;
case 29:
DTFIfRandom=tick;
break;
case 30:
DTFIfTargetHigh=tick;
break;
default:
return false;
}
return true;
}
/// <summary>
/// Follows the same id-to-field mapping and return rule, but for the reset delegates.
/// </summary>
public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset)
{switch(id)
{case 20:
ARFStop=reset;
break;
case 19:
ARFStartAnimation=reset;
break;
case 22:
ARFWait=reset;
break;
case 2:
ARFAttack=reset;
break;
case 8:
ARFEnableBreath=reset;
break;
case 10:
ARFFly=reset;
break;
case 9:
ARFEvadeTarget=reset;
break;
case 13:
ARFJump=reset;
break;
case 4:
ARFAttackWizard=reset;
break;
case 7:
ARFDragonSeekTarget=reset;
break;
case 25:
DRFDuration=reset;
break;
case 29:
DRFIfRandom=reset;
break;
case 30:
DRFIfTargetHigh=reset;
break;
default:
return false;
}
return true;
}
/// <summary>
/// Each base call receives an id and a method name on target. For a null target nothing is bound.
/// </summary>
public override void ReflectForwards(object target)
{if(target!=null)
{base.ReflectForwards(target,20,"StopAction");
base.ReflectForwards(target,19,"StartAnimationAction");
base.ReflectForwards(target,22,"WaitAction");
base.ReflectForwards(target,2,"AttackAction");
base.ReflectForwards(target,8,"EnableBreathAction");
base.ReflectForwards(target,10,"FlyAction");
base.ReflectForwards(target,9,"EvadeTargetAction");
base.ReflectForwards(target,13,"JumpAction");
base.ReflectForwards(target,4,"AttackWizardAction");
base.ReflectForwards(target,7,"DragonSeekTargetAction");
base.ReflectForwards(target,25,"DurationDecorator");
base.ReflectForwards(target,29,"IfRandomDecorator");
base.ReflectForwards(target,30,"IfTargetHighDecorator");
}
}
/// <summary>
/// Each of the 39 delegate fields is passed to ClearDelegate together with target.
/// </summary>
public override void ResetForwards(object target)
{Behave.Runtime.Resources.ClearDelegate(ref AIFStop,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFStop,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFStop,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFWait,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFWait,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFWait,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFAttack,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFAttack,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFAttack,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFFly,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFFly,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFFly,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFJump,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFJump,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFJump,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFAttackWizard,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFAttackWizard,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFAttackWizard,target);
Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget,target);
Behave.Runtime.Resources.ClearDelegate(ref DIFDuration,target);
Behave.Runtime.Resources.ClearDelegate(ref DTFDuration,target);
Behave.Runtime.Resources.ClearDelegate(ref DRFDuration,target);
Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom,target);
Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom,target);
Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom,target);
Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh,target);
Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh,target);
Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh,target);
}
/// <summary>
/// Root sequence. Its children in order are node 1 (run animation), node 8 (attack sequence), node
/// 2 (seek target), node 3 (IfTargetHigh decorator) and node 7 (referenced subtree). idx0 keeps the
/// position between ticks.
/// </summary>
Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{rst0=true;
SetActiveComponent(0);
Behave.Runtime.BehaveResult __ChildReturn;
switch (idx0)
{case 0:
__ChildReturn=Tick1(sender);
break;
case 1:
__ChildReturn=Tick8(sender);
break;
case 2:
__ChildReturn=Tick2(sender);
break;
case 3:
__ChildReturn=Tick3(sender);
break;
case 4:
__ChildReturn=Tick7(sender);
break;
default:
// An idx0 outside 0 to 4 is handled as a finished sequence: the node resets and returns Success.
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
// Success moves on to the next child, Failure resets the whole sequence and fails, and Running
// keeps idx0 so the same child is ticked next time.
switch (__ChildReturn)
{case Behave.Runtime.BehaveResult.Success:
idx0++;
if(idx0>=5)
{Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
// Only the first and third children lead straight into the next child in the same call. Trace with
// every child succeeding: tick one runs node 1 and then node 8, and returns Running with idx0 at
// 2. Tick two runs node 2 and then node 3, and returns Running with idx0 at 4. Tick three runs
// node 7, idx0 reaches 5, and the root returns Success.
if (idx0-1==0)return Tick0(sender);else 
if (idx0-1==2)return Tick0(sender);else 
return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
default:return Behave.Runtime.BehaveResult.Running;
}}
/// <summary>
/// Resets the children in their tick order. Each child ResetN returns at once if that child was not
/// ticked since its last reset.
/// </summary>
void Reset0(Behave.Runtime.Tree sender)
{if(!rst0)return;
idx0=0;
Reset1(sender);
Reset8(sender);
Reset2(sender);
Reset3(sender);
Reset7(sender);
rst0=false;
}
/// <summary>
/// Leaf node for action 19 with the string "Run". After TickAgent it records 19 as the sender's
/// last ticked action.
/// </summary>
Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{rst1=true;
SetActiveComponent(1);
var ret=sender.TickAgent(19,init1,sender,"Run",0f);
sender.LastTickedAction=19;
// The next call counts as a first tick unless this one returned Running. Trace: Running gives
// init1 false, so the following tick skips the init delegate. Success or Failure gives true, and
// Reset1 also sets it to true.
init1=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset1(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Clears the init flag and sends the same id and parameters to ResetAgent, so a reset delegate
/// receives what the tick delegate received.
/// </summary>
void Reset1(Behave.Runtime.Tree sender)
{if(!rst1)return;
init1=true;
sender.ResetAgent(19,sender,"Run",0f);
rst1=false;
}
/// <summary>
/// Leaf node for action 7 with float parameter 2 and no string parameter. Its pattern is the same
/// as Tick1.
/// </summary>
Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{rst2=true;
SetActiveComponent(2);
var ret=sender.TickAgent(7,init2,sender,string.Empty,2f);
sender.LastTickedAction=7;
init2=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset2(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset2(Behave.Runtime.Tree sender)
{if(!rst2)return;
init2=true;
sender.ResetAgent(7,sender,string.Empty,2f);
rst2=false;
}
/// <summary>
/// Decorator node for id 30 that guards node 4. When the decorator returns Success, node 4's result
/// becomes this node's result. While it returns Running, node 4 is ticked repeatedly.
/// LastTickedDecorator is set in place of LastTickedAction.
/// </summary>
Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{rst3=true;
SetActiveComponent(3);
var ret=sender.TickAgent(30,init3,sender,string.Empty,0f);
sender.LastTickedDecorator=30;
switch(ret)
{case Behave.Runtime.BehaveResult.Success:
switch (Tick4(sender)){case Behave.Runtime.BehaveResult.Success:Reset3(sender);return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:Reset3(sender);return Behave.Runtime.BehaveResult.Failure;
// Running clears init3 so the decorator is not sent another first tick while node 4 is still in
// progress.
default:init3=false;
return Behave.Runtime.BehaveResult.Running;}
// A failing decorator is turned into Success. The root sequence then moves past this node without
// ticking node 4.
case Behave.Runtime.BehaveResult.Failure:Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
// While the decorator is Running, a finished node 4 is only reset, never reported. Trace: node 4
// succeeds, Reset4 sets idx4 to 0, and the next tick starts node 5 again, as long as the decorator
// keeps returning Running.
default:switch (Tick4(sender)){case Behave.Runtime.BehaveResult.Success:Reset4(sender);
break;
case Behave.Runtime.BehaveResult.Failure:Reset4(sender);
break;
}
init3=false;
return Behave.Runtime.BehaveResult.Running;
}
}
/// <summary>
/// Resets the decorator through ResetAgent and then node 4 beneath it.
/// </summary>
void Reset3(Behave.Runtime.Tree sender)
{if(!rst3)return;
init3=true;
sender.ResetAgent(30,sender,string.Empty,0f);
Reset4(sender);
rst3=false;
}
/// <summary>
/// Sequence of node 5 (action 13) followed by node 6 (action 10). Each success leads straight into
/// the next child in the same call, so both can finish in a single tick.
/// </summary>
Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
{rst4=true;
SetActiveComponent(4);
Behave.Runtime.BehaveResult __ChildReturn;
switch (idx4)
{case 0:
__ChildReturn=Tick5(sender);
break;
case 1:
__ChildReturn=Tick6(sender);
break;
default:
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch (__ChildReturn)
{case Behave.Runtime.BehaveResult.Success:
idx4++;
if(idx4>=2)
{Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
if (idx4-1==0)return Tick4(sender);else 
if (idx4-1==1)return Tick4(sender);else 
return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
default:return Behave.Runtime.BehaveResult.Running;
}}
/// <summary>
/// Sets idx4 back to 0 and resets both children. The rst4 guard makes repeated calls from Tick3 and
/// Reset3 cost nothing after the first.
/// </summary>
void Reset4(Behave.Runtime.Tree sender)
{if(!rst4)return;
idx4=0;
Reset5(sender);
Reset6(sender);
rst4=false;
}
/// <summary>
/// Leaf node for action 13 with no parameters. Its init and reset handling is the same as Tick1.
/// </summary>
Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
{rst5=true;
SetActiveComponent(5);
var ret=sender.TickAgent(13,init5,sender,string.Empty,0f);
sender.LastTickedAction=13;
init5=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset5(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset5(Behave.Runtime.Tree sender)
{if(!rst5)return;
init5=true;
sender.ResetAgent(13,sender,string.Empty,0f);
rst5=false;
}
/// <summary>
/// Leaf node for action 10 with no parameters. It runs only after node 5 has succeeded.
/// </summary>
Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
{rst6=true;
SetActiveComponent(6);
var ret=sender.TickAgent(10,init6,sender,string.Empty,0f);
sender.LastTickedAction=10;
init6=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset6(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset6(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset6(Behave.Runtime.Tree sender)
{if(!rst6)return;
init6=true;
sender.ResetAgent(10,sender,string.Empty,0f);
rst6=false;
}
/// <summary>
/// Ticks the subtree held in ref7, passing the sender's agent and data as that subtree's agent and
/// data. Its Success or Failure is passed up after resetting, and any other result is returned as
/// Running.
/// </summary>
Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
{rst7=true;
SetActiveComponent(7);
var r = ref7.Tick(sender.ActiveAgent,sender,sender.ActiveData);
switch(r)
{case Behave.Runtime.BehaveResult.Success:Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:Reset7(sender);
return Behave.Runtime.BehaveResult.Failure;
default:return Behave.Runtime.BehaveResult.Running;}
}
/// <summary>
/// Resetting node 7 resets the entire subtree with the sender's current agent and data.
/// </summary>
void Reset7(Behave.Runtime.Tree sender)
{if(!rst7)return;
ref7.Reset(sender.ActiveAgent,sender,sender.ActiveData);
rst7=false;
}
/// <summary>
/// Attack sequence. It plays "Attack1" with action 19, runs action 4 with "Fireball", runs action
/// 22 with float 0.1, and then plays "Run" with action 19 again.
/// </summary>
Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
{rst8=true;
SetActiveComponent(8);
Behave.Runtime.BehaveResult __ChildReturn;
switch (idx8)
{case 0:
__ChildReturn=Tick9(sender);
break;
case 1:
__ChildReturn=Tick10(sender);
break;
case 2:
__ChildReturn=Tick11(sender);
break;
case 3:
__ChildReturn=Tick12(sender);
break;
default:
Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
}
switch (__ChildReturn)
{case Behave.Runtime.BehaveResult.Success:
idx8++;
if(idx8>=4)
{Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
}
// Every successful child except the last leads straight into the next one in the same call. The
// sequence therefore pauses only when a child returns Running.
if (idx8-1==0)return Tick8(sender);else 
if (idx8-1==1)return Tick8(sender);else 
if (idx8-1==2)return Tick8(sender);else 
if (idx8-1==3)return Tick8(sender);else 
return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset8(sender);
return Behave.Runtime.BehaveResult.Failure;
default:return Behave.Runtime.BehaveResult.Running;
}}
/// <summary>
/// Sets idx8 back to 0 and resets all four leaves in order. Any leaf not ticked since its last
/// reset is skipped by its own rst guard.
/// </summary>
void Reset8(Behave.Runtime.Tree sender)
{if(!rst8)return;
idx8=0;
Reset9(sender);
Reset10(sender);
Reset11(sender);
Reset12(sender);
rst8=false;
}
/// <summary>
/// Leaf node for action 19 with "Attack1". The same id is used with "Run" in nodes 1 and 12.
/// </summary>
Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
{rst9=true;
SetActiveComponent(9);
var ret=sender.TickAgent(19,init9,sender,"Attack1",0f);
sender.LastTickedAction=19;
init9=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset9(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset9(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset9(Behave.Runtime.Tree sender)
{if(!rst9)return;
init9=true;
sender.ResetAgent(19,sender,"Attack1",0f);
rst9=false;
}
/// <summary>
/// Leaf node for action 4 with the string "Fireball".
/// </summary>
Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
{rst10=true;
SetActiveComponent(10);
var ret=sender.TickAgent(4,init10,sender,"Fireball",0f);
sender.LastTickedAction=4;
init10=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset10(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset10(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset10(Behave.Runtime.Tree sender)
{if(!rst10)return;
init10=true;
sender.ResetAgent(4,sender,"Fireball",0f);
rst10=false;
}
/// <summary>
/// Leaf node for action 22 with float parameter 0.1.
/// </summary>
Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
{rst11=true;
SetActiveComponent(11);
var ret=sender.TickAgent(22,init11,sender,string.Empty,0.1f);
sender.LastTickedAction=22;
init11=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset11(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
void Reset11(Behave.Runtime.Tree sender)
{if(!rst11)return;
init11=true;
sender.ResetAgent(22,sender,string.Empty,0.1f);
rst11=false;
}
/// <summary>
/// Leaf node for action 19 with "Run". It is the last step of the attack sequence, and Tick8
/// succeeds only after it does.
/// </summary>
Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
{rst12=true;
SetActiveComponent(12);
var ret=sender.TickAgent(19,init12,sender,"Run",0f);
sender.LastTickedAction=19;
init12=ret!=Behave.Runtime.BehaveResult.Running;
if(ret==Behave.Runtime.BehaveResult.Success)
{Reset12(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(ret==Behave.Runtime.BehaveResult.Failure)
{Reset12(sender);
return Behave.Runtime.BehaveResult.Failure;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Resetting node 12 sends action 19 with "Run" to ResetAgent, the same values that Reset1 sends.
/// </summary>
void Reset12(Behave.Runtime.Tree sender)
{if(!rst12)return;
init12=true;
sender.ResetAgent(19,sender,"Run",0f);
rst12=false;
}
}
