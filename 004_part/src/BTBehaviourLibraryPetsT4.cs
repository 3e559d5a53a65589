/*
 * Provides a tree named "ALIENDOG/ChaseEnemy1" that contains no nodes and binds no forwards. Tick
 * always returns Failure without calling the agent, and TickAgent returns Success for any id. The
 * three forward setters accept any id and store nothing. ResetAgent still passes the reset through
 * to the sender's agent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT4 : Tree
{
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	bool resetRequest;
	bool init;
	
	/// <summary>
	/// Initialises Core and the base tree for the agent. Reflection with reflectAgent calls the
	/// empty ReflectForwards, so it binds nothing.
	/// </summary>
	internal BTBehaviourLibraryPetsT4(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest){}
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	internal BTBehaviourLibraryPetsT4(IAgent agent): this(agent, true) {}
	internal BTBehaviourLibraryPetsT4() { Core.Init(); }
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override bool TickActive { get { return tickActive; } }
	public override int ActiveContext { 
		get { return (int)activeContext; } 
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	public override float Frequency { get { return 10f; } }
	public override int ActiveID { get { return activeID; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTicked { get { return lastTicked; } }
	
	public override int LastTickedAction { 
		get { return (int)lastTickedAction; }
		set { 
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator { 
		get { return (int)lastTickedDecorator; } 
		set { 
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override float LastTickTime { get { return lastTickTime; } }
	public override string Name { get { return "ALIENDOG/ChaseEnemy1"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override bool TickInit { get { return init; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override int DataSize { get { return 31; } }
	public override bool DebugAvailable { get { return false; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// No node exposes a reference tree, so every id clears activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			default: activeReferenceTree = null; break;
		}
	}
	
	
	/// <summary>
	/// tickActive is set and cleared at once, so a Reset can never find a tick in progress. The
	/// result is Failure for every call.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		tickActive = false;
		return BehaveResult.Failure;
	}
	
	
	/// <summary>
	/// Since tickActive is false outside Tick, this always clears the last ticked action, decorator
	/// and context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	
	/// <summary>
	/// Records the call's id and parameters, then clears them again and returns Success without
	/// invoking any forward or the agent.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		var result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	
	
	/// <summary>
	/// Every id, known or not, resets through the sender's active agent; the id and parameters are
	/// visible through ActiveID and the parameter properties only during that call.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	
	/// <summary>
	/// Returns true for every id while discarding the delegate; the tick and reset setters below
	/// behave the same way.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		return true;
	}
	
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		return true;
	}
	
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		return true;
	}
	
	
	/// <summary>
	/// Binds no forwards from the target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
	}
	
	
	/// <summary>
	/// No delegates are held, so there is nothing to clear.
	/// </summary>
	public override void ResetForwards(object target)
	{
	}
}
