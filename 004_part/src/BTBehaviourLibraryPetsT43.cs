using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT43 : Behave.Runtime.Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private System.Object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private Int32 lastTicked;
	private Boolean tickActive;
	private Boolean resetRequest;
	private Boolean init;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly;
	private Behave.Runtime.TickForward ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward AIFDragonSeekTarget;
	private Behave.Runtime.TickForward ATFDragonSeekTarget;
	private Behave.Runtime.ResetForward ARFDragonSeekTarget;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward DIFIfTargetHigh;
	private Behave.Runtime.TickForward DTFIfTargetHigh;
	private Behave.Runtime.ResetForward DRFIfTargetHigh;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFIfGrounded;
	private Behave.Runtime.TickForward DTFIfGrounded;
	private Behave.Runtime.ResetForward DRFIfGrounded;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	private System.Int32 activeComponent = -1;
	private System.Int32 activeID = -1;
	private System.String activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	// Start auto generated code - Do not edit or remove. Do not copy to tree implementation classes!
	// All optimized subtree data
	private Int32 idx0;
	private System.Boolean rst0;
	private System.Boolean rst1;
	private System.Boolean init1 = true;
	private System.Boolean rst2;
	private Int32 idx2;
	private System.Boolean rst3;
	private System.Boolean init3 = true;
	private System.Boolean rst4;
	private BTBehaviourLibraryPetsT29 ref4 = new BTBehaviourLibraryPetsT29();
	private System.Boolean rst5;
	private System.Boolean init5 = true;
	private System.Boolean rst6;
	private BTBehaviourLibraryPetsT35 ref6 = new BTBehaviourLibraryPetsT35();
	private System.Boolean rst7;
	private System.Boolean init7 = true;
	private System.Boolean rst8;
	private Int32 idx8;
	private System.Boolean rst9;
	private System.Boolean init9 = true;
	private System.Boolean rst10;
	private BTBehaviourLibraryPetsT31 ref10 = new BTBehaviourLibraryPetsT31();
	private System.Boolean rst11;
	private System.Boolean init11 = true;
	private System.Boolean rst12;
	private BTBehaviourLibraryPetsT36 ref12 = new BTBehaviourLibraryPetsT36();

	internal BTBehaviourLibraryPetsT43(Behave.Runtime.IAgent agent,Boolean reflectAgent)
	{
		// Init core library if necessary
		Behave.Runtime.Core.Init();

		// Reset vars
		this.resetRequest = false;

		// Auto call init and reflect agent methods
		this.Init(agent);
		if(reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT43(Behave.Runtime.IAgent agent)
		:this(agent, true)
	{
	}
	
	internal BTBehaviourLibraryPetsT43()
	{
		// Init library core
		Behave.Runtime.Core.Init();
	}
	
	// Properties
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	
	public override Boolean TickActive
	{
		get
		{
			return tickActive;
		}
	}
	
	public override System.Int32 ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	public override Single Frequency
	{
		get
		{
			return 3f;
		}
	}
	
	public override System.Int32 ActiveID
	{
		get
		{
			return activeID;
		}
	}
	
	public override System.String ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	public override Single ActiveFloatParameter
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
	
	public override System.Object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	public override System.Int32 LastTicked
	{
		get
		{
			return lastTicked;
		}
	}
	
	public override System.Int32 LastTickedAction
	{
		get
		{
			return (int)lastTickedAction;
		}
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override System.Int32 LastTickedDecorator
	{
		get
		{
			return (int)lastTickedDecorator;
		}
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override Single LastTickTime
	{
		get
		{
			return lastTickTime;
		}
	}
	
	public override System.String Name
	{
		get
		{
			return "FLYING/MobInRange";
		}
	}
	
	public override System.String ToString()
	{
		return Name;
	}
	
	public override System.Int32 ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}
	
	public override Boolean TickInit
	{
		get
		{
			return this.init;
		}
	}
	
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}
	
	public override System.Int32 DataSize
	{
		get
		{
			return 790;
		}
	}
	
	public override System.Boolean DebugAvailable
	{
		get
		{
			return false;
		}
	}
	
	public override System.Byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
	public override System.Boolean Plugged
	{
		get
		{
			// Active tree is always plugged
			return true;
		}
		set
		{
		}
	}

	// Subtree references

	private void SetActiveComponent(Int32 id)
	{
		activeComponent = id;
		
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 4:
			{
				activeReferenceTree = ref4;
				break;
			}
			case 6:
			{
				activeReferenceTree = ref6;
				break;
			}
			case 10:
			{
				activeReferenceTree = ref10;
				break;
			}
			case 12:
			{
				activeReferenceTree = ref12;
				break;
			}
			// end auto generated code
			default:
			{
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	// Methods based on inheritance
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,System.Object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		// Get evaluation result
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		// Clean up
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,System.Object data)
	{
		if(tickActive)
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(System.Int32 id, System.Boolean init,Behave.Runtime.Tree sender,System.String stringParameter,Single floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 21:
			{
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 14:
			{
				if(init && AIFJump != null && AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 11:
			{
				if(init && AIFFly != null && AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 7:
			{
				if(init && AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFDragonSeekTarget != null)
				{
					result = ATFDragonSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 9:
			{
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 20:
			{
				if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 24:
			{
				if(init && AIFStopFlying != null && AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStopFlying != null)
				{
					result = ATFStopFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 23:
			{
				if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 26:
			{
				if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 1:
			{
				if(init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 8:
			{
				if(init && AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 12:
			{
				if(init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13:
			{
				if(init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(ATFFlyRandomDirHorisontal != null)
				{
					result = ATFFlyRandomDirHorisontal(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 35:
			{
				if(init && DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfTargetHigh != null)
				{
					result = DTFIfTargetHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 29:
			{
				if(init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 31:
			{
				if(init && DIFIfGrounded != null && DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfGrounded != null)
				{
					result = DTFIfGrounded(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 34:
			{
				if(init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 38:
			{
				if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 40:
			{
				if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 32:
			{
				if(init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfNotFlying != null)
				{
					result = DTFIfNotFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 30:
			{
				if(init && DIFIfFlying != null && DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if(DTFIfFlying != null)
				{
					result = DTFIfFlying(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// end auto generated code
			default:
			{
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		
		// vars cleanup
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	public override void ResetAgent(System.Int32 id,Behave.Runtime.Tree sender,System.String stringParameter,Single floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 21:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 14:
			{
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 11:
			{
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 7:
			{
				if(ARFDragonSeekTarget != null)
				{
					ARFDragonSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 9:
			{
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 20:
			{
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 24:
			{
				if(ARFStopFlying != null)
				{
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 23:
			{
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 26:
			{
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 1:
			{
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 8:
			{
				if(ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 12:
			{
				if(ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13:
			{
				if(ARFFlyRandomDirHorisontal != null)
				{
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 35:
			{
				if(DRFIfTargetHigh != null)
				{
					DRFIfTargetHigh(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 29:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 31:
			{
				if(DRFIfGrounded != null)
				{
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 34:
			{
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 38:
			{
				if(DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 40:
			{
				if(DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 32:
			{
				if(DRFIfNotFlying != null)
				{
					DRFIfNotFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 30:
			{
				if(DRFIfFlying != null)
				{
					DRFIfFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			// end auto generated code
		}
		sender.ActiveAgent.Reset(sender);
		
		// vars cleanup
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	public override System.Boolean SetInitForward(System.Int32 id,Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 21:
			{
				AIFStartAnimation = init;
				break;
			}
			case 14:
			{
				AIFJump = init;
				break;
			}
			case 11:
			{
				AIFFly = init;
				break;
			}
			case 7:
			{
				AIFDragonSeekTarget = init;
				break;
			}
			case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
			case 20:
			{
				AIFSeekTarget = init;
				break;
			}
			case 24:
			{
				AIFStopFlying = init;
				break;
			}
			case 23:
			{
				AIFStop = init;
				break;
			}
			case 26:
			{
				AIFWait = init;
				break;
			}
			case 1:
			{
				AIFAttack = init;
				break;
			}
			case 8:
			{
				AIFEnableBreath = init;
				break;
			}
			case 12:
			{
				AIFFlyRandomDir = init;
				break;
			}
			case 13:
			{
				AIFFlyRandomDirHorisontal = init;
				break;
			}
			case 35:
			{
				DIFIfTargetHigh = init;
				break;
			}
			case 29:
			{
				DIFDuration = init;
				break;
			}
			case 31:
			{
				DIFIfGrounded = init;
				break;
			}
			case 34:
			{
				DIFIfRandom = init;
				break;
			}
			case 38:
			{
				DIFWhileHealth = init;
				break;
			}
			case 40:
			{
				DIFWhileNotHealth = init;
				break;
			}
			case 32:
			{
				DIFIfNotFlying = init;
				break;
			}
			case 30:
			{
				DIFIfFlying = init;
				break;
			}
			// end auto generated code
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	public override System.Boolean SetTickForward(System.Int32 id,Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 21:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 14:
			{
				ATFJump = tick;
				break;
			}
			case 11:
			{
				ATFFly = tick;
				break;
			}
			case 7:
			{
				ATFDragonSeekTarget = tick;
				break;
			}
			case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
			case 20:
			{
				ATFSeekTarget = tick;
				break;
			}
			case 24:
			{
				ATFStopFlying = tick;
				break;
			}
			case 23:
			{
				ATFStop = tick;
				break;
			}
			case 26:
			{
				ATFWait = tick;
				break;
			}
			case 1:
			{
				ATFAttack = tick;
				break;
			}
			case 8:
			{
				ATFEnableBreath = tick;
				break;
			}
			case 12:
			{
				ATFFlyRandomDir = tick;
				break;
			}
			case 13:
			{
				ATFFlyRandomDirHorisontal = tick;
				break;
			}
			case 35:
			{
				DTFIfTargetHigh = tick;
				break;
			}
			case 29:
			{
				DTFDuration = tick;
				break;
			}
			case 31:
			{
				DTFIfGrounded = tick;
				break;
			}
			case 34:
			{
				DTFIfRandom = tick;
				break;
			}
			case 38:
			{
				DTFWhileHealth = tick;
				break;
			}
			case 40:
			{
				DTFWhileNotHealth = tick;
				break;
			}
			case 32:
			{
				DTFIfNotFlying = tick;
				break;
			}
			case 30:
			{
				DTFIfFlying = tick;
				break;
			}
			// end auto generated code
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	public override System.Boolean SetResetForward(System.Int32 id,Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			// start auto generated code - Do not edit or remove
			case 21:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 14:
			{
				ARFJump = reset;
				break;
			}
			case 11:
			{
				ARFFly = reset;
				break;
			}
			case 7:
			{
				ARFDragonSeekTarget = reset;
				break;
			}
			case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
			case 20:
			{
				ARFSeekTarget = reset;
				break;
			}
			case 24:
			{
				ARFStopFlying = reset;
				break;
			}
			case 23:
			{
				ARFStop = reset;
				break;
			}
			case 26:
			{
				ARFWait = reset;
				break;
			}
			case 1:
			{
				ARFAttack = reset;
				break;
			}
			case 8:
			{
				ARFEnableBreath = reset;
				break;
			}
			case 12:
			{
				ARFFlyRandomDir = reset;
				break;
			}
			case 13:
			{
				ARFFlyRandomDirHorisontal = reset;
				break;
			}
			case 35:
			{
				DRFIfTargetHigh = reset;
				break;
			}
			case 29:
			{
				DRFDuration = reset;
				break;
			}
			case 31:
			{
				DRFIfGrounded = reset;
				break;
			}
			case 34:
			{
				DRFIfRandom = reset;
				break;
			}
			case 38:
			{
				DRFWhileHealth = reset;
				break;
			}
			case 40:
			{
				DRFWhileNotHealth = reset;
				break;
			}
			case 32:
			{
				DRFIfNotFlying = reset;
				break;
			}
			case 30:
			{
				DRFIfFlying = reset;
				break;
			}
			// end auto generated code
			default:
			{
				return false;
			}
		}
		return true;
	}
	
	public override void ReflectForwards(System.Object target)
	{
		if(target != null)
		{
			// start auto generated code - Do not edit or remove
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 14, "JumpAction");
			base.ReflectForwards(target, 11, "FlyAction");
			base.ReflectForwards(target, 7, "DragonSeekTargetAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 20, "SeekTargetAction");
			base.ReflectForwards(target, 24, "StopFlyingAction");
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 8, "EnableBreathAction");
			base.ReflectForwards(target, 12, "FlyRandomDirAction");
			base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 35, "IfTargetHighDecorator");
			base.ReflectForwards(target, 29, "DurationDecorator");
			base.ReflectForwards(target, 31, "IfGroundedDecorator");
			base.ReflectForwards(target, 34, "IfRandomDecorator");
			base.ReflectForwards(target, 38, "WhileHealthDecorator");
			base.ReflectForwards(target, 40, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 32, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 30, "IfFlyingDecorator");
			// end auto generated code
		}
	}
	
	public override void ResetForwards(System.Object target)
	{
		// start auto generated code - Do not edit or remove
		Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEvadeTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFSeekTarget, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStopFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFAttack, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFEnableBreath, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDir, target);
		Behave.Runtime.Resources.ClearDelegate(ref AIFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ATFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref ARFFlyRandomDirHorisontal, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfTargetHigh, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFDuration, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfGrounded, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfRandom, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFWhileNotHealth, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfNotFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DIFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DTFIfFlying, target);
		Behave.Runtime.Resources.ClearDelegate(ref DRFIfFlying, target);
		// end auto generated code
	}
	
	// Reference tick methods
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch(idx0)
		{
			// start auto generated code - Do not edit or remove
			case 0:
			{
				result = Tick1(sender);
				break;
			}
			case 1:
			{
				result = Tick7(sender);
				break;
			}
			// end auto generated code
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
				idx0++;
				// start auto generated code - Do not edit or remove
				if(idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// end auto generated code
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		idx0 = 0;
		
		Reset1(sender);
		Reset7(sender);
		// end auto generated code
		rst0 = false;
	}

	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		
		SetActiveComponent(1);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(32, init1,sender, string.Empty, 0f);
		sender.LastTickedDecorator = 32;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick2(sender))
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
						init1 = false;
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(32, sender, string.Empty, 0f);
		// start auto generated code - Do not edit or remove
		Reset2(sender);
		// end auto generated code
		rst1 = false;
	}

	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result;
		switch(idx2)
		{
			// start auto generated code - Do not edit or remove
			case 0:
			{
				result = Tick3(sender);
				break;
			}
			case 1:
			{
				result = Tick5(sender);
				break;
			}
			// end auto generated code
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
				idx2++;
				// start auto generated code - Do not edit or remove
				if(idx2 >= 2)
				{
					Reset2(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// end auto generated code
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		idx2 = 0;
		
		Reset3(sender);
		Reset5(sender);
		// end auto generated code
		rst2 = false;
	}

	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		
		SetActiveComponent(3);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(38, init3,sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 38;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick4(sender))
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
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick4(sender))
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.2f);
		// start auto generated code - Do not edit or remove
		Reset4(sender);
		// end auto generated code
		rst3 = false;
	}

	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		
		SetActiveComponent(4);
		// start auto generated code - Do not edit or remove
		Behave.Runtime.BehaveResult result = ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// end auto generated code
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		// end auto generated code
		rst4 = false;
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		
		SetActiveComponent(5);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(40, init5,sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 40;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick6(sender))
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
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick6(sender))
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.2f);
		// start auto generated code - Do not edit or remove
		Reset6(sender);
		// end auto generated code
		rst5 = false;
	}

	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		
		SetActiveComponent(6);
		// start auto generated code - Do not edit or remove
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
		}
		// end auto generated code
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		// end auto generated code
		rst6 = false;
	}

	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		
		SetActiveComponent(7);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(30, init7,sender, string.Empty, 0f);
		sender.LastTickedDecorator = 30;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick8(sender))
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
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick8(sender))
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(30, sender, string.Empty, 0f);
		// start auto generated code - Do not edit or remove
		Reset8(sender);
		// end auto generated code
		rst7 = false;
	}

	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result;
		switch(idx8)
		{
			// start auto generated code - Do not edit or remove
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
			// end auto generated code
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
				idx8++;
				// start auto generated code - Do not edit or remove
				if(idx8 >= 2)
				{
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// end auto generated code
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}

		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		idx8 = 0;
		
		Reset9(sender);
		Reset11(sender);
		// end auto generated code
		rst8 = false;
	}

	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		
		SetActiveComponent(9);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(38, init9,sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 38;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick10(sender))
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
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick10(sender))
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.2f);
		// start auto generated code - Do not edit or remove
		Reset10(sender);
		// end auto generated code
		rst9 = false;
	}

	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		
		SetActiveComponent(10);
		// start auto generated code - Do not edit or remove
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
		}
		// end auto generated code
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(!rst10)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		// end auto generated code
		rst10 = false;
	}

	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		
		SetActiveComponent(11);
		
		Behave.Runtime.BehaveResult result = sender.TickAgent(40, init11,sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 40;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick12(sender))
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
						break;
					}
				}
				
				break;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				switch(Tick12(sender))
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
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(40, sender, string.Empty, 0.2f);
		// start auto generated code - Do not edit or remove
		Reset12(sender);
		// end auto generated code
		rst11 = false;
	}

	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		
		SetActiveComponent(12);
		// start auto generated code - Do not edit or remove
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
		}
		// end auto generated code
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(!rst12)
		{
			return;
		}
		// start auto generated code - Do not edit or remove
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		// end auto generated code
		rst12 = false;
	}

	// End auto generated code - Do not edit or remove. Do not copy to tree implementation classes!
}
