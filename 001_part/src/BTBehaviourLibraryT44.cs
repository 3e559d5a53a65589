/*
 * Runs a fixed behaviour tree for one agent, one step per Tick: sequence nodes advance through
 * their children, decorator nodes ask the sender's TickAgent for a handler answer by numeric id,
 * and reference nodes tick separate subtree instances. TickAgent and ResetAgent pick, per id, a
 * delegate installed through SetInitForward, SetTickForward or SetResetForward, then the typed
 * methods of a BABehaviourLibrary_BehaviourImpl agent, then the agent's generic Tick or Reset.
 * Node progress lives in idx, init and rst fields that persist between calls, so a Running node
 * resumes where it stopped. A Reset that arrives during Tick is deferred until the walk returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The node layout, from the node methods at the end: root sequence 0 runs decorator 1 (id 42) then
/// reference 14. Decorator 1 wraps sequence 2, which runs decorator 3 (id 47) then reference 13.
/// Decorator 3 wraps sequence 4, which runs decorator 5 (id 58, around reference 6) then decorator
/// 7 (id 54). Decorator 7 wraps sequence 8, which runs decorator 9 (id 45, around reference 10)
/// then decorator 11 (id 48, around reference 12).
/// </summary>
public class BTBehaviourLibraryT44 : Behave.Runtime.Tree
{
	/// <summary>
	/// Set from the floatParameter argument when TickAgent or ResetAgent starts, and set back to 0
	/// when TickAgent ends, so handlers can read it through ActiveFloatParameter while they run.
	/// Nodes 5 and 7 pass 10, nodes 9 and 11 pass 0.33, and nodes 1 and 3 pass 0.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent argument only while Tick or Reset runs on this instance. Both methods null
	/// it before returning, so ActiveAgent is null between calls. Node code reads the agent through
	/// sender.ActiveAgent during the walk.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Has the same lifetime as activeAgent and holds the data argument. Reference nodes hand
	/// sender.ActiveData on to their subtrees.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Set by SetActiveComponent. It holds the subtree instance when the node just entered is a
	/// reference node, and null for any sequence or decorator node.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	
	/// <summary>
	/// Stamped from Resources.Time when Tick starts, before any node runs. Reset leaves it
	/// unchanged.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two ids was written last. Reset does not touch it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is on the call stack. Reset uses it to tell a call made from inside a
	/// tick from an outside one.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Records a Reset that came in during a tick. Tick checks it after the walk and performs the
	/// reset then, so node fields are not zeroed while node methods further up the stack still use
	/// them.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed as TickInit.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Holds -1 before the first node is entered, and afterwards the number last passed to
	/// SetActiveComponent. Nodes call it on entry, so after a tick that reached node 10 it reads
	/// 10, not 0.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the id being dispatched by TickAgent or ResetAgent, and -1 at all other times. Every
	/// exit path of both methods writes -1 back.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Every node in this class passes string.Empty. This field therefore differs from empty only
	/// while an outside caller of TickAgent or ResetAgent supplies a string.
	/// </summary>
	private string activeStringParameter = string.Empty;
	
	/// <summary>
	/// Cast to and from int by ActiveContext. Node 4 writes 1 to the sender's context on every
	/// tick, and Reset sets it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
		
	/// <summary>
	/// Written only through the LastTickedAction setter. No node in this class sets it, and Reset
	/// returns it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Each handler id owns three delegate fields, declared in the order init, tick, reset.
	/// SetInitForward, SetTickForward and SetResetForward fill them. A null field makes TickAgent
	/// or ResetAgent fall back to the agent's own methods. These first three serve id 29.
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
	/// Written by the LastTickedDecorator setter, which each decorator node calls on its sender
	/// right after TickAgent. For example, after node 11 runs on a tree that is its own sender, it
	/// reads 48.
	/// </summary>
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Slots for id 36. No node in this class passes 36, so they only matter when an outside caller
	/// dispatches that id.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	
	
	/// <summary>
	/// Slots for id 42, used by node 1, the decorator over the root's first child.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileAlive;
	private Behave.Runtime.TickForward DTFWhileAlive;
	private Behave.Runtime.ResetForward DRFWhileAlive;
	
	
	/// <summary>
	/// Slots for id 58, used by node 5 with float parameter 10.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	
	
	/// <summary>
	/// Slots for id 54, used by node 7 with float parameter 10.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	
	
	/// <summary>
	/// Slots for id 45, used by node 9 with float parameter 0.33.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	
	
	/// <summary>
	/// Slots for id 48, used by node 11 with float parameter 0.33.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	
	
	/// <summary>
	/// Slots for id 47, used by node 3, which gates sequence 4.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	private Behave.Runtime.TickForward DTFWhileNotCreative;
	private Behave.Runtime.ResetForward DRFWhileNotCreative;
	
	
	/// <summary>
	/// Runs Core.Init and binds the agent through base.Init. When reflectAgent is true, it also
	/// hands the agent to ReflectForwards, which walks all 18 handler ids. The two one-argument
	/// overloads below choose the flag from the agent's static type.
	/// </summary>
	internal BTBehaviourLibraryT44(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		
		base.Init(agent);
		
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// An agent seen only as IAgent is always reflected.
	/// </summary>
	internal BTBehaviourLibraryT44(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
		
	}
	
	/// <summary>
	/// Overload resolution picks this constructor only when the argument's static type is
	/// BABehaviourLibrary_BehaviourImpl. Reflection is skipped because TickAgent and ResetAgent
	/// call that type's typed init, tick and reset methods directly whenever a slot is empty. The
	/// same object passed as IAgent goes through the reflecting overload instead.
	/// </summary>
	internal BTBehaviourLibraryT44(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
		
	}
	
	/// <summary>
	/// Calls neither base.Init nor ReflectForwards, so the instance starts with no bound agent and
	/// every delegate slot null. The reference fields below build their subtrees with the
	/// parameterless form of their own types.
	/// </summary>
	internal BTBehaviourLibraryT44()
	{
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// The enum type that LastTickedAction values are cast to and from.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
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
			this.activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	
	/// <summary>
	/// Constant 5. Nothing in this class reads it, so any pacing it implies is up to the caller of
	/// Tick.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5.000000f;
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
	
	public override Behave.Runtime.IAgent ActiveAgent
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
		
		// Also copies the value into lastTicked. For example, assigning 29 makes LastTicked 29
		// until a decorator id overwrites it.
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
			
		}
	}
	
	public override int LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		
		// Uses the same pairing as LastTickedAction: assigning 54 leaves both LastTickedDecorator
		// and LastTicked at 54.
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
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
	
	/// <summary>
	/// Constant name, which ToString also returns.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB/WormBehaviour";
		}
	}
	
	public override string ToString()
	{
		return this.Name;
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
	
	public override Behave.Runtime.Tree ActiveReferenceTree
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
			return 477;
		}
	}
	
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	/// <summary>
	/// Returns null, not an empty array.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	/// <summary>
	/// Reports true in every case. The setter body is empty, so assignments have no effect.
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
	/// Init flags for decorator nodes 1, 3, 5, 7, 9 and 11. While a flag is true, the next
	/// TickAgent call from its node passes init true, so the handler's init step runs first. A node
	/// clears its flag when it stays Running, and its reset sets the flag back to true.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	/// <summary>
	/// Each reference node has one subtree instance, created with this object. ref6 and ref13 share
	/// a type but are separate instances, so each keeps its own progress and is reset on its own.
	/// </summary>
	private BTBehaviourLibraryT48 ref6 = new BTBehaviourLibraryT48();
	private bool init7 = true;
	private bool init9 = true;
	private BTBehaviourLibraryT45 ref10 = new BTBehaviourLibraryT45();
	private bool init11 = true;
	private BTBehaviourLibraryT47 ref12 = new BTBehaviourLibraryT47();
	private BTBehaviourLibraryT48 ref13 = new BTBehaviourLibraryT48();
	private BTBehaviourLibraryT46 ref14 = new BTBehaviourLibraryT46();
	
	/// <summary>
	/// Called on entry to every node. Reference nodes 6, 10, 12, 13 and 14 also expose their
	/// subtree through ActiveReferenceTree, and every other id clears it. For example, entering
	/// node 10 gives component 10 and ref10, and entering node 11 next gives 11 and null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		
		switch(id)
		{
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
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// Advances the whole tree by one step: it publishes agent and data, runs the root node once,
	/// then withdraws them. Each sequence advances at most one child per call, so finishing the
	/// root takes several calls, each returning Running until the last.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Set before the walk so that a Reset arriving from inside it is deferred.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		// Must be false before the resetRequest check below. If it were still true, Reset would
		// just set the flag again and return.
		tickActive = false;
		
		// The deferred reset runs with the same agent, sender and data as this tick. The result
		// computed before it is still returned.
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Clears all node progress from the root down. Inside a tick it only records the request, for
	/// Tick to carry out afterwards. Outside a tick it publishes agent and data and walks the reset
	/// chain, where only nodes ticked since their last reset do any work. It then returns the
	/// last-ticked ids and the context to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
		}
		else
		{
			// Cleared first, so a request left over from a tick is consumed by this run.
			resetRequest = false;
			
			activeAgent = agent;
			activeData = data;
			
			// Reference nodes reset their subtrees with sender.ActiveAgent and sender.ActiveData,
			// which is why agent and data are published around this call.
			Reset0(sender);
			
			activeData = null;
			activeAgent = null;
			
			
			lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

			activeContext = BLBehaviourLibrary.ContextType.Unknown;
		}
	}
	
	/// <summary>
	/// Dispatches one node's handler by id. With init true, it first runs the init step and stops
	/// with Failure if that step fails; otherwise it returns the tick step's result. For each step,
	/// an installed delegate wins, then the typed method on a BABehaviourLibrary_BehaviourImpl
	/// agent. For the tick step, the agent's generic Tick is the last resort. Unknown ids log an
	/// error and yield Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Only a placeholder: every case and the default branch overwrite it before the switch
		// ends.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		
		// Published so the handler can read ActiveID, TickInit, ActiveStringParameter and
		// ActiveFloatParameter during the call.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		

		// Inside each case, break leaves the whole switch. The first step that yields a result
		// ends the dispatch, and the rest of that case is skipped.
		switch(id)
		{
		// Sent by node 1 with init1 and 0. Its answer decides whether sequence 2, and so
		// everything except reference 14, keeps running.
		case 42:
		{
			// [WhileAliveDecorator] WhileAlive
			if(init)
			{
				// An installed init delegate replaces the agent's InitWhileAliveDecorator
				// entirely. If neither is present, no init step runs and dispatch goes on to the
				// tick step.
				if(DIFWhileAlive != null)
				{
					// Only Failure ends the dispatch here. Success or Running from the init step
					// both fall through to the tick step in the same call.
					if(DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			// Tick step: the delegate's result is returned unchanged, so Running here keeps node 1
			// looping over its child.
			if(DTFWhileAlive != null)
				{
					
					result = DTFWhileAlive(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileAliveDecorator(sender);
					break;
				}
				
			
			// Reached only when no tick delegate is installed and the agent is not a
			// BABehaviourLibrary_BehaviourImpl. The agent's generic Tick then answers for the
			// decorator.
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Sent by node 5 with float parameter 10. Any answer except Failure lets node 5 tick ref6
		// in this step. Failure ends node 5 with Success, and sequence 4 moves on to node 7 on the
		// next tick.
		case 58:
		{
			// [WhileTargetNotInRangeDecorator] WhileTargetNotInRangeDecorator
			if(init)
			{
				if(DIFWhileTargetNotInRange != null)
				{
					if(DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFWhileTargetNotInRange != null)
				{
					
					result = DTFWhileTargetNotInRange(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetNotInRangeDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Sent by node 7 with float parameter 10, gating sequence 8. Failure here completes node 7
		// with Success, and because node 7 is the second child, that also completes sequence 4.
		case 54:
		{
			// [WhileTargetInRangeDecorator] WhileTargetInRangeDecorator
			if(init)
			{
				if(DIFWhileTargetInRange != null)
				{
					if(DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFWhileTargetInRange != null)
				{
					
					result = DTFWhileTargetInRange(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetInRangeDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Sent by node 9 with 0.33. Node 9 gates reference 10 and is the first child of sequence
		// 8.
		case 45:
		{
			// [WhileHealthDecorator] WhileHealthDecorator
			if(init)
			{
				if(DIFWhileHealth != null)
				{
					if(DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFWhileHealth != null)
				{
					
					result = DTFWhileHealth(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileHealthDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Sent by node 11 with 0.33. Node 11 gates reference 12 as the second child of sequence 8.
		case 48:
		{
			// [WhileNotHealthDecorator] WhileNotHealthDecorator
			if(init)
			{
				if(DIFWhileNotHealth != null)
				{
					if(DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFWhileNotHealth != null)
				{
					
					result = DTFWhileNotHealth(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotHealthDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Sent by node 3 with init3 and 0. Node 3 gates sequence 4 and all the target and health
		// branches beneath it.
		case 47:
		{
			// [WhileNotCreativeDecorator] WhileNotCreativeDecorator
			if(init)
			{
				if(DIFWhileNotCreative != null)
				{
					if(DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFWhileNotCreative != null)
				{
					
					result = DTFWhileNotCreative(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotCreativeDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// No node in this class sends the action ids from here on, or decorator 36 at the end.
		// They follow the same init-then-tick order for any caller that does send them. Stop uses
		// its own slots, then the agent's InitStopAction and TickStopAction.
		case 29:
		{
			// [Stop] StopAction
			if(init)
			{
				if(AIFStop != null)
				{
					if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFStop != null)
				{
					
					result = ATFStop(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Wait tries AIFWait and ATFWait first, then InitWaitAction and TickWaitAction on a
		// BABehaviourLibrary_BehaviourImpl agent.
		case 33:
		{
			// [Wait] WaitAction
			if(init)
			{
				if(AIFWait != null)
				{
					if(AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFWait != null)
				{
					
					result = ATFWait(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// StartAnimation follows the same fallback order with its own slots and typed methods.
		case 27:
		{
			// [StartAnimation] StartAnimationAction
			if(init)
			{
				if(AIFStartAnimation != null)
				{
					if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFStartAnimation != null)
				{
					
					result = ATFStartAnimation(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 34:
		{
			// [WalkRandomDir] WalkRandomDirAction
			if(init)
			{
				if(AIFWalkRandomDir != null)
				{
					if(AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFWalkRandomDir != null)
				{
					
					result = ATFWalkRandomDir(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWalkRandomDirAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 24:
		{
			// [SeekTarget] SeekTargetAction
			if(init)
			{
				if(AIFSeekTarget != null)
				{
					if(AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFSeekTarget != null)
				{
					
					result = ATFSeekTarget(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickSeekTargetAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 3:
		{
			// [Attack] AttackAction
			if(init)
			{
				if(AIFAttack != null)
				{
					if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFAttack != null)
				{
					
					result = ATFAttack(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAttackAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 12:
		{
			// [EvadeTarget] EvadeTargetAction
			if(init)
			{
				if(AIFEvadeTarget != null)
				{
					if(AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFEvadeTarget != null)
				{
					
					result = ATFEvadeTarget(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// The case order does not follow id order (8 comes after 12 here). The switch matches by
		// value, so reordering cases has no effect.
		case 8:
		{
			// [DieEffect] DieEffectAction
			if(init)
			{
				if(AIFDieEffect != null)
				{
					if(AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFDieEffect != null)
				{
					
					result = ATFDieEffect(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDieEffectAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 19:
		{
			// [NotifyDeath] NotifyDeathAction
			if(init)
			{
				if(AIFNotifyDeath != null)
				{
					if(AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFNotifyDeath != null)
				{
					
					result = ATFNotifyDeath(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickNotifyDeathAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 1:
		{
			// [AdjustExperience] AdjustExperienceAction
			if(init)
			{
				if(AIFAdjustExperience != null)
				{
					if(AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFAdjustExperience != null)
				{
					
					result = ATFAdjustExperience(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAdjustExperienceAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		case 7:
		{
			// [Destroy] DestroyAction
			if(init)
			{
				if(AIFDestroy != null)
				{
					if(AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(ATFDestroy != null)
				{
					
					result = ATFDestroy(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDestroyAction(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			
		// Decorator 36 is handled exactly like the action ids above. TickAgent treats actions and
		// decorators the same way, differing only in which slots it reads.
		case 36:
		{
			// [DurationDecorator] DurationDecorator
			if(init)
			{
				if(DIFDuration != null)
				{
					if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				
			}
			
			if(DTFDuration != null)
				{
					
					result = DTFDuration(sender);
					break;
				}
				
				else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					
					result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDurationDecorator(sender);
					break;
				}
				
			
			result = sender.ActiveAgent.Tick(sender);
			break;
		}
			

		default:
		{
			// For example, id 99 logs the message with 99 appended and returns Failure. A
			// decorator node receiving that Failure resets and reports Success.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		}
		
		// Cleared after every dispatch, so these values are visible to handlers only during the
		// call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		return result;
	}
	
	/// <summary>
	/// Dispatches a reset by id. If a reset delegate is installed, it alone handles the id and the
	/// method returns at once. Without one, a BABehaviourLibrary_BehaviourImpl agent's typed reset
	/// runs and then the agent's generic Reset runs as well. Unknown ids go straight to the generic
	/// Reset without logging.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(id)
		{
		// Sent by Reset1 with 0, whether node 1 finished on its own or the root chain is resetting
		// it.
		case 42:
		{
			// [WhileAliveDecorator] WhileAlive
			if(DRFWhileAlive != null)
			{
				// This early return skips the shared cleanup at the end, so activeID is cleared
				// here directly.
				DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileAliveDecorator(sender);
				
			}
			
			// Also runs after the typed reset, because the else-if branch falls through to here. A
			// BABehaviourLibrary_BehaviourImpl agent therefore sees both its
			// ResetWhileAliveDecorator and its generic Reset.
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Sent by Reset5 with 10, the same float value node 5 uses when ticking.
		case 58:
		{
			// [WhileTargetNotInRangeDecorator] WhileTargetNotInRangeDecorator
			if(DRFWhileTargetNotInRange != null)
			{
				DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetNotInRangeDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Sent by Reset7 with 10.
		case 54:
		{
			// [WhileTargetInRangeDecorator] WhileTargetInRangeDecorator
			if(DRFWhileTargetInRange != null)
			{
				DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetInRangeDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Sent by Reset9 with 0.33.
		case 45:
		{
			// [WhileHealthDecorator] WhileHealthDecorator
			if(DRFWhileHealth != null)
			{
				DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileHealthDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Sent by Reset11 with 0.33.
		case 48:
		{
			// [WhileNotHealthDecorator] WhileNotHealthDecorator
			if(DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotHealthDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Sent by Reset3 with 0.
		case 47:
		{
			// [WhileNotCreativeDecorator] WhileNotCreativeDecorator
			if(DRFWhileNotCreative != null)
			{
				DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotCreativeDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// No node in this class resets id 29 or the ids after it. The same delegate-or-agent order
		// applies for outside callers.
		case 29:
		{
			// [Stop] StopAction
			if(ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 33:
		{
			// [Wait] WaitAction
			if(ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 27:
		{
			// [StartAnimation] StartAnimationAction
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 34:
		{
			// [WalkRandomDir] WalkRandomDirAction
			if(ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWalkRandomDirAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 24:
		{
			// [SeekTarget] SeekTargetAction
			if(ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetSeekTargetAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 3:
		{
			// [Attack] AttackAction
			if(ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAttackAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 12:
		{
			// [EvadeTarget] EvadeTargetAction
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 8:
		{
			// [DieEffect] DieEffectAction
			if(ARFDieEffect != null)
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDieEffectAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 19:
		{
			// [NotifyDeath] NotifyDeathAction
			if(ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetNotifyDeathAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 1:
		{
			// [AdjustExperience] AdjustExperienceAction
			if(ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAdjustExperienceAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 7:
		{
			// [Destroy] DestroyAction
			if(ARFDestroy != null)
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDestroyAction(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		case 36:
		{
			// [DurationDecorator] DurationDecorator
			if(DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDurationDecorator(sender);
				
			}
			
			sender.ActiveAgent.Reset(sender);
			break;
		}
			
		// Unlike TickAgent, this method neither logs nor refuses an unknown id: the agent's
		// generic Reset still runs. For example, id 99 still reaches sender.ActiveAgent.Reset.
		default:
		{
			sender.ActiveAgent.Reset(sender);
			break;
		}
		}
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Stores init in the init slot for id and reports true. An id without a case returns false and
	/// changes nothing. A second call for the same id replaces the first delegate, and null empties
	/// the slot, so TickAgent falls back to the agent's init method.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
		case 42:
		{
			// [WhileAliveDecorator] WhileAlive
			DIFWhileAlive = init;
			break;
		}
			
		case 58:
		{
			// [WhileTargetNotInRangeDecorator] WhileTargetNotInRangeDecorator
			DIFWhileTargetNotInRange = init;
			break;
		}
			
		case 54:
		{
			// [WhileTargetInRangeDecorator] WhileTargetInRangeDecorator
			DIFWhileTargetInRange = init;
			break;
		}
			
		case 45:
		{
			// [WhileHealthDecorator] WhileHealthDecorator
			DIFWhileHealth = init;
			break;
		}
			
		case 48:
		{
			// [WhileNotHealthDecorator] WhileNotHealthDecorator
			DIFWhileNotHealth = init;
			break;
		}
			
		case 47:
		{
			// [WhileNotCreativeDecorator] WhileNotCreativeDecorator
			DIFWhileNotCreative = init;
			break;
		}
			
		case 29:
		{
			// [Stop] StopAction
			AIFStop = init;
			break;
		}
			
		case 33:
		{
			// [Wait] WaitAction
			AIFWait = init;
			break;
		}
			
		case 27:
		{
			// [StartAnimation] StartAnimationAction
			AIFStartAnimation = init;
			break;
		}
			
		case 34:
		{
			// [WalkRandomDir] WalkRandomDirAction
			AIFWalkRandomDir = init;
			break;
		}
			
		case 24:
		{
			// [SeekTarget] SeekTargetAction
			AIFSeekTarget = init;
			break;
		}
			
		case 3:
		{
			// [Attack] AttackAction
			AIFAttack = init;
			break;
		}
			
		case 12:
		{
			// [EvadeTarget] EvadeTargetAction
			AIFEvadeTarget = init;
			break;
		}
			
		case 8:
		{
			// [DieEffect] DieEffectAction
			AIFDieEffect = init;
			break;
		}
			
		case 19:
		{
			// [NotifyDeath] NotifyDeathAction
			AIFNotifyDeath = init;
			break;
		}
			
		case 1:
		{
			// [AdjustExperience] AdjustExperienceAction
			AIFAdjustExperience = init;
			break;
		}
			
		case 7:
		{
			// [Destroy] DestroyAction
			AIFDestroy = init;
			break;
		}
			
		case 36:
		{
			// [DurationDecorator] DurationDecorator
			DIFDuration = init;
			break;
		}
			
		// For example, id 2 has no handler here, so nothing is stored and false is returned.
		default:
		return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same id table as SetInitForward, for the tick slots. With a tick delegate
	/// installed, TickAgent never reaches the agent's typed or generic Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
		case 42:
		{
			// [WhileAliveDecorator] WhileAlive
			DTFWhileAlive = tick;
			break;
		}
			
		case 58:
		{
			// [WhileTargetNotInRangeDecorator] WhileTargetNotInRangeDecorator
			DTFWhileTargetNotInRange = tick;
			break;
		}
			
		case 54:
		{
			// [WhileTargetInRangeDecorator] WhileTargetInRangeDecorator
			DTFWhileTargetInRange = tick;
			break;
		}
			
		case 45:
		{
			// [WhileHealthDecorator] WhileHealthDecorator
			DTFWhileHealth = tick;
			break;
		}
			
		case 48:
		{
			// [WhileNotHealthDecorator] WhileNotHealthDecorator
			DTFWhileNotHealth = tick;
			break;
		}
			
		case 47:
		{
			// [WhileNotCreativeDecorator] WhileNotCreativeDecorator
			DTFWhileNotCreative = tick;
			break;
		}
			
		case 29:
		{
			// [Stop] StopAction
			ATFStop = tick;
			break;
		}
			
		case 33:
		{
			// [Wait] WaitAction
			ATFWait = tick;
			break;
		}
			
		case 27:
		{
			// [StartAnimation] StartAnimationAction
			ATFStartAnimation = tick;
			break;
		}
			
		case 34:
		{
			// [WalkRandomDir] WalkRandomDirAction
			ATFWalkRandomDir = tick;
			break;
		}
			
		case 24:
		{
			// [SeekTarget] SeekTargetAction
			ATFSeekTarget = tick;
			break;
		}
			
		case 3:
		{
			// [Attack] AttackAction
			ATFAttack = tick;
			break;
		}
			
		case 12:
		{
			// [EvadeTarget] EvadeTargetAction
			ATFEvadeTarget = tick;
			break;
		}
			
		case 8:
		{
			// [DieEffect] DieEffectAction
			ATFDieEffect = tick;
			break;
		}
			
		case 19:
		{
			// [NotifyDeath] NotifyDeathAction
			ATFNotifyDeath = tick;
			break;
		}
			
		case 1:
		{
			// [AdjustExperience] AdjustExperienceAction
			ATFAdjustExperience = tick;
			break;
		}
			
		case 7:
		{
			// [Destroy] DestroyAction
			ATFDestroy = tick;
			break;
		}
			
		case 36:
		{
			// [DurationDecorator] DurationDecorator
			DTFDuration = tick;
			break;
		}
			
		default:
		return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Uses the same id table, for the reset slots. An installed reset delegate makes ResetAgent
	/// return right after calling it, so neither the typed nor the generic agent reset runs for
	/// that id.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
		case 42:
		{
			// [WhileAliveDecorator] WhileAlive
			DRFWhileAlive = reset;
			break;
		}
			
		case 58:
		{
			// [WhileTargetNotInRangeDecorator] WhileTargetNotInRangeDecorator
			DRFWhileTargetNotInRange = reset;
			break;
		}
			
		case 54:
		{
			// [WhileTargetInRangeDecorator] WhileTargetInRangeDecorator
			DRFWhileTargetInRange = reset;
			break;
		}
			
		case 45:
		{
			// [WhileHealthDecorator] WhileHealthDecorator
			DRFWhileHealth = reset;
			break;
		}
			
		case 48:
		{
			// [WhileNotHealthDecorator] WhileNotHealthDecorator
			DRFWhileNotHealth = reset;
			break;
		}
			
		case 47:
		{
			// [WhileNotCreativeDecorator] WhileNotCreativeDecorator
			DRFWhileNotCreative = reset;
			break;
		}
			
		case 29:
		{
			// [Stop] StopAction
			ARFStop = reset;
			break;
		}
			
		case 33:
		{
			// [Wait] WaitAction
			ARFWait = reset;
			break;
		}
			
		case 27:
		{
			// [StartAnimation] StartAnimationAction
			ARFStartAnimation = reset;
			break;
		}
			
		case 34:
		{
			// [WalkRandomDir] WalkRandomDirAction
			ARFWalkRandomDir = reset;
			break;
		}
			
		case 24:
		{
			// [SeekTarget] SeekTargetAction
			ARFSeekTarget = reset;
			break;
		}
			
		case 3:
		{
			// [Attack] AttackAction
			ARFAttack = reset;
			break;
		}
			
		case 12:
		{
			// [EvadeTarget] EvadeTargetAction
			ARFEvadeTarget = reset;
			break;
		}
			
		case 8:
		{
			// [DieEffect] DieEffectAction
			ARFDieEffect = reset;
			break;
		}
			
		case 19:
		{
			// [NotifyDeath] NotifyDeathAction
			ARFNotifyDeath = reset;
			break;
		}
			
		case 1:
		{
			// [AdjustExperience] AdjustExperienceAction
			ARFAdjustExperience = reset;
			break;
		}
			
		case 7:
		{
			// [Destroy] DestroyAction
			ARFDestroy = reset;
			break;
		}
			
		case 36:
		{
			// [DurationDecorator] DurationDecorator
			DRFDuration = reset;
			break;
		}
			
		default:
		return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Does nothing for null. Otherwise it passes each of the 18 handler ids, paired with its
	/// handler name, to the three-argument ReflectForwards. The pairs use the same ids as the cases
	/// in TickAgent and the Set methods.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 29, "StopAction");
			
			ReflectForwards(target, 33, "WaitAction");
			
			ReflectForwards(target, 27, "StartAnimationAction");
			
			ReflectForwards(target, 34, "WalkRandomDirAction");
			
			ReflectForwards(target, 24, "SeekTargetAction");
			
			ReflectForwards(target, 3, "AttackAction");
			
			ReflectForwards(target, 12, "EvadeTargetAction");
			
			ReflectForwards(target, 8, "DieEffectAction");
			
			ReflectForwards(target, 19, "NotifyDeathAction");
			
			ReflectForwards(target, 1, "AdjustExperienceAction");
			
			ReflectForwards(target, 7, "DestroyAction");
			
			ReflectForwards(target, 36, "DurationDecorator");
			
			ReflectForwards(target, 42, "WhileAliveDecorator");
			
			ReflectForwards(target, 58, "WhileTargetNotInRangeDecorator");
			
			ReflectForwards(target, 54, "WhileTargetInRangeDecorator");
			
			ReflectForwards(target, 45, "WhileHealthDecorator");
			
			ReflectForwards(target, 48, "WhileNotHealthDecorator");
			
			ReflectForwards(target, 47, "WhileNotCreativeDecorator");
		}
	}
	
	/// <summary>
	/// Hands each of the 54 slots, three per handler id, by ref to Resources.ClearDelegate along
	/// with target. Passing by ref lets that call replace the field itself. A slot added to the
	/// class needs a line here as well.
	/// </summary>
	public override void ResetForwards(object target)
	{
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWalkRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWalkRandomDir, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileAlive, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileAlive, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetNotInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetNotInRange, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileTargetInRange, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileTargetInRange, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotCreative, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotCreative, target);
	}

	#region Behaviour Components

// Root - Sequence
	private int idx0 = 0;
	/// <summary>
	/// Each rst flag marks a node ticked since its last reset. Each reset method returns at once
	/// while its flag is false, so resetting an idle branch costs nothing and sends no ResetAgent
	/// calls.
	/// </summary>
	private bool rst0 = false;
/// <summary>
/// Root sequence: node 1, then node 14. In tick A, node 1 returns Success, idx0 becomes 1 and the
/// root reports Running. In tick B, node 14 returns Success, idx0 reaches 2, and the root resets
/// and reports Success. Failure from either child resets the root and is passed up.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
	// Raised before any child runs, so a reset triggered inside this tick reaches node 0's
	// children.
	rst0 = true;
//Sequencing
	SetActiveComponent(0);
	
	Behave.Runtime.BehaveResult result;
	switch(idx0)
	{
	case 0: 
	{
		result = Tick1(sender);
		break;
	}
	case 1: 
	{
		result = Tick14(sender);
		break;
	}
	
	// Reached only if idx0 is above 1 on entry. The Success branch resets at 2, so normal flow
	// does not get here; this branch resets and succeeds.
	default: 
	{
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	}
	
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		++idx0;
		if(idx0 >= 2)
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		// The next child starts only on the next Tick, not in this one.
		return Behave.Runtime.BehaveResult.Running;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	// Running keeps idx0, so the same child is ticked again next time.
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Root - Sequence
private void Reset0(Behave.Runtime.Tree sender)
{
	// Resets node 1, then node 14. Each returns at once if it has not been ticked since its last
	// reset.
	if(!rst0)
	{
		return;
	}
	
	idx0 = 0;
	
	Reset1(sender);
	
	Reset14(sender);
	
	rst0 = false;
}


// WhileAliveDecorator
	private bool rst1 = false;
/// <summary>
/// Decorator for id 42 around sequence 2. On Success from the handler, it ticks the child and
/// passes the child's final result up. On Failure, it resets and reports Success, ending the loop.
/// On Running, it ticks the child but hides the child's outcome: it resets only the child when the
/// child finishes, so the child starts over next tick, and reports Running.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	// init1 makes TickAgent run the id 42 init step only on the first call after a reset.
	Behave.Runtime.BehaveResult result = sender.TickAgent(42, init1, sender, string.Empty, 0.000000f);
	// Written after TickAgent returns, so during the handler call LastTickedDecorator still shows
	// the id written before.
	sender.LastTickedDecorator = 42;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick2(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			// Cleared only while the node stays Running, so the next tick's TickAgent call passes
			// init false.
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset1(sender);
		// A failing condition ends the loop without error: the decorator reports Success to
		// sequence 0.
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		Behave.Runtime.BehaveResult cresult = Tick2(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			// Only the child is reset, not the decorator, so init1 stays false and the child
			// restarts at idx2 0 next tick. Sequence 2 has already reset itself on Success or
			// Failure, so this call finds rst2 false and returns at once.
			Reset2(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset2(sender);
			break;
		}
		}
		init1 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileAliveDecorator
private void Reset1(Behave.Runtime.Tree sender)
{
	if(!rst1)
	{
		return;
	}
	
	// init1 is restored first. The id 42 handler is then reset, before sequence 2 and everything
	// under it.
	init1 = true;
	sender.ResetAgent(42, sender, string.Empty, 0.000000f);
	
	Reset2(sender);
	
	rst1 = false;
}


// Sequence
	private int idx2 = 0;
	private bool rst2 = false;
/// <summary>
/// Sequence: node 3 (decorator 47) first, then node 13 (ref13), one child per tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
	rst2 = true;
//Sequencing
	SetActiveComponent(2);
	
	Behave.Runtime.BehaveResult result;
	switch(idx2)
	{
	case 0: 
	{
		result = Tick3(sender);
		break;
	}
	case 1: 
	{
		result = Tick13(sender);
		break;
	}
	
	default: 
	{
		Reset2(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	}
	
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		++idx2;
		if(idx2 >= 2)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset2(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Sequence
private void Reset2(Behave.Runtime.Tree sender)
{
	if(!rst2)
	{
		return;
	}
	
	idx2 = 0;
	
	Reset3(sender);
	
	Reset13(sender);
	
	rst2 = false;
}


// WhileNotCreativeDecorator
	private bool rst3 = false;
/// <summary>
/// Decorator for id 47 around sequence 4, with the same answer handling as node 1. Failure from the
/// handler completes node 3 with Success, so sequence 2 goes on to node 13 on the next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{
	rst3 = true;
	SetActiveComponent(3);
	Behave.Runtime.BehaveResult result = sender.TickAgent(47, init3, sender, string.Empty, 0.000000f);
	sender.LastTickedDecorator = 47;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick4(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		// Handler Running with sequence 4 finished: only sequence 4 restarts, so the target checks
		// begin again at node 5 next tick while node 3 keeps looping.
		Behave.Runtime.BehaveResult cresult = Tick4(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset4(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset4(sender);
			break;
		}
		}
		init3 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileNotCreativeDecorator
private void Reset3(Behave.Runtime.Tree sender)
{
	if(!rst3)
	{
		return;
	}
	
	init3 = true;
	sender.ResetAgent(47, sender, string.Empty, 0.000000f);
	
	Reset4(sender);
	
	rst3 = false;
}


// Sequence
	private int idx4 = 0;
	private bool rst4 = false;
/// <summary>
/// Sequence of node 5, then node 7. On every entry, before either child runs, it writes 1 to the
/// sender's ActiveContext; Reset on the tree returns that to Unknown.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
{
	rst4 = true;
//Sequencing
	SetActiveComponent(4);
	sender.ActiveContext = 1;
	
	Behave.Runtime.BehaveResult result;
	switch(idx4)
	{
	case 0: 
	{
		result = Tick5(sender);
		break;
	}
	case 1: 
	{
		result = Tick7(sender);
		break;
	}
	
	default: 
	{
		Reset4(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	}
	
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		++idx4;
		// With two children, idx4 reaching 2 means node 7 has just succeeded. Sequence 4 then
		// resets and reports Success up to node 3.
		if(idx4 >= 2)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset4(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Sequence
private void Reset4(Behave.Runtime.Tree sender)
{
	if(!rst4)
	{
		return;
	}
	
	idx4 = 0;
	
	Reset5(sender);
	
	Reset7(sender);
	
	rst4 = false;
}


// WhileTargetNotInRangeDecorator
	private bool rst5 = false;
/// <summary>
/// Decorator for id 58, with 10 as float parameter, around reference node 6. A Running or Success
/// answer from the handler keeps ref6 ticking. Failure finishes node 5 with Success, and sequence 4
/// moves to node 7 next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
{
	rst5 = true;
	SetActiveComponent(5);
	Behave.Runtime.BehaveResult result = sender.TickAgent(58, init5, sender, string.Empty, 10.000000f);
	sender.LastTickedDecorator = 58;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick6(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset5(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		// While the handler answers Running, ref6 is ticked anyway. A finished run of ref6 is
		// restarted next tick instead of ending node 5.
		Behave.Runtime.BehaveResult cresult = Tick6(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset6(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset6(sender);
			break;
		}
		}
		init5 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileTargetNotInRangeDecorator
private void Reset5(Behave.Runtime.Tree sender)
{
	if(!rst5)
	{
		return;
	}
	
	init5 = true;
	// Resets with the same 10 that the tick calls used, so the handler sees one float value across
	// tick and reset.
	sender.ResetAgent(58, sender, string.Empty, 10.000000f);
	
	Reset6(sender);
	
	rst5 = false;
}


// Reference - BTBehaviourLibraryT48
	private bool rst6 = false;
/// <summary>
/// Reference node: ticks ref6 with the sender's agent and data, and passes this node's own sender
/// along as the subtree's sender. A finished subtree is reset before the result goes up, so its
/// next tick starts from its beginning. Running leaves it mid-way.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
{
	rst6 = true;
	SetActiveComponent(6);
	Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Reset6(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset6(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Reference - BTBehaviourLibraryT48
private void Reset6(Behave.Runtime.Tree sender)
{
	if(!rst6)
	{
		return;
	}
	
	// Uses the sender's agent and data at reset time, which Tick and Reset publish for the length
	// of their walks.
	ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	
	
	rst6 = false;
}


// WhileTargetInRangeDecorator
	private bool rst7 = false;
/// <summary>
/// Decorator for id 54, with 10 as float parameter, around sequence 8. As the second child of
/// sequence 4, its Success completes sequence 4.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
{
	rst7 = true;
	SetActiveComponent(7);
	Behave.Runtime.BehaveResult result = sender.TickAgent(54, init7, sender, string.Empty, 10.000000f);
	sender.LastTickedDecorator = 54;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick8(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset7(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		// While the handler answers Running, a finished sequence 8 is restarted, so the health
		// checks begin again at node 9 next tick.
		Behave.Runtime.BehaveResult cresult = Tick8(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset8(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset8(sender);
			break;
		}
		}
		init7 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileTargetInRangeDecorator
private void Reset7(Behave.Runtime.Tree sender)
{
	if(!rst7)
	{
		return;
	}
	
	init7 = true;
	sender.ResetAgent(54, sender, string.Empty, 10.000000f);
	
	Reset8(sender);
	
	rst7 = false;
}


// Sequence
	private int idx8 = 0;
	private bool rst8 = false;
/// <summary>
/// Sequence of node 9, then node 11.
/// </summary>
private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
{
	rst8 = true;
//Sequencing
	SetActiveComponent(8);
	
	Behave.Runtime.BehaveResult result;
	switch(idx8)
	{
	case 0: 
	{
		result = Tick9(sender);
		break;
	}
	case 1: 
	{
		result = Tick11(sender);
		break;
	}
	
	default: 
	{
		Reset8(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	}
	
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		// idx8 reaching 2 means node 11 has just succeeded. Sequence 8 then resets and hands
		// Success to node 7.
		++idx8;
		if(idx8 >= 2)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		
		return Behave.Runtime.BehaveResult.Running;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset8(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Sequence
private void Reset8(Behave.Runtime.Tree sender)
{
	if(!rst8)
	{
		return;
	}
	
	idx8 = 0;
	
	Reset9(sender);
	
	Reset11(sender);
	
	rst8 = false;
}


// WhileHealthDecorator
	private bool rst9 = false;
/// <summary>
/// Decorator for id 45, with 0.33 as float parameter, around reference node 10.
/// </summary>
private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
{
	rst9 = true;
	SetActiveComponent(9);
	Behave.Runtime.BehaveResult result = sender.TickAgent(45, init9, sender, string.Empty, 0.33f);
	sender.LastTickedDecorator = 45;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick10(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			init9 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset9(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		// While the handler answers Running, a finished ref10 run is restarted next tick, and node
		// 9 keeps reporting Running.
		Behave.Runtime.BehaveResult cresult = Tick10(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset10(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset10(sender);
			break;
		}
		}
		init9 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileHealthDecorator
private void Reset9(Behave.Runtime.Tree sender)
{
	if(!rst9)
	{
		return;
	}
	
	init9 = true;
	// Resets with the same 0.33 as the tick calls.
	sender.ResetAgent(45, sender, string.Empty, 0.33f);
	
	Reset10(sender);
	
	rst9 = false;
}


// Reference - BTBehaviourLibraryT45
	private bool rst10 = false;
/// <summary>
/// Reference node ticking ref10, with the same reset-on-finish rule as node 6.
/// </summary>
private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
{
	rst10 = true;
	SetActiveComponent(10);
	Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Reset10(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset10(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Reference - BTBehaviourLibraryT45
private void Reset10(Behave.Runtime.Tree sender)
{
	if(!rst10)
	{
		return;
	}
	
	ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	
	
	rst10 = false;
}


// WhileNotHealthDecorator
	private bool rst11 = false;
/// <summary>
/// Decorator for id 48, with 0.33 as float parameter, around reference node 12. Its Success
/// completes sequence 8.
/// </summary>
private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
{
	rst11 = true;
	SetActiveComponent(11);
	Behave.Runtime.BehaveResult result = sender.TickAgent(48, init11, sender, string.Empty, 0.33f);
	sender.LastTickedDecorator = 48;
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Behave.Runtime.BehaveResult cresult = Tick12(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default:
		{
			init11 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset11(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	default:
	{
		// While the handler answers Running, a finished ref12 run is restarted next tick, and node
		// 11 keeps reporting Running.
		Behave.Runtime.BehaveResult cresult = Tick12(sender);
		switch(cresult)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset12(sender);
			break;
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset12(sender);
			break;
		}
		}
		init11 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	}
}
// WhileNotHealthDecorator
private void Reset11(Behave.Runtime.Tree sender)
{
	if(!rst11)
	{
		return;
	}
	
	init11 = true;
	sender.ResetAgent(48, sender, string.Empty, 0.33f);
	
	Reset12(sender);
	
	rst11 = false;
}


// Reference - BTBehaviourLibraryT47
	private bool rst12 = false;
/// <summary>
/// Reference node ticking ref12.
/// </summary>
private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
{
	rst12 = true;
	SetActiveComponent(12);
	Behave.Runtime.BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Reset12(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset12(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Reference - BTBehaviourLibraryT47
private void Reset12(Behave.Runtime.Tree sender)
{
	if(!rst12)
	{
		return;
	}
	
	ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	
	
	rst12 = false;
}


// Reference - BTBehaviourLibraryT48
	private bool rst13 = false;
/// <summary>
/// Second child of sequence 2. ref13 has the same type as ref6 but is its own instance, so progress
/// inside node 6 does not carry over here.
/// </summary>
private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
{
	rst13 = true;
	SetActiveComponent(13);
	Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Reset13(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset13(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Reference - BTBehaviourLibraryT48
private void Reset13(Behave.Runtime.Tree sender)
{
	if(!rst13)
	{
		return;
	}
	
	ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	
	
	rst13 = false;
}


// Reference - BTBehaviourLibraryT46
	private bool rst14 = false;
/// <summary>
/// Second child of the root. It is reached only after node 1 reports Success, for example after the
/// id 42 handler answers Failure.
/// </summary>
private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
{
	rst14 = true;
	SetActiveComponent(14);
	Behave.Runtime.BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
	switch(result)
	{
	case Behave.Runtime.BehaveResult.Success:
	{
		Reset14(sender);
		return Behave.Runtime.BehaveResult.Success;
	}
	case Behave.Runtime.BehaveResult.Failure:
	{
		Reset14(sender);
		return Behave.Runtime.BehaveResult.Failure;
	}
	default: return Behave.Runtime.BehaveResult.Running;
	}
}
// Reference - BTBehaviourLibraryT46
private void Reset14(Behave.Runtime.Tree sender)
{
	if(!rst14)
	{
		return;
	}
	
	// Runs from Reset0 or after ref14 finishes, resetting with the sender's agent and data.
	ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
	
	
	rst14 = false;
}


#endregion
}
