/// <summary>
/// Runs a fixed behaviour tree whose layout is hard-coded into paired TickN and ResetN methods, and
/// also dispatches numeric action and decorator ids to delegate forwards or to the typed methods of
/// BABehaviourLibrary_BehaviourImpl. Tick publishes the agent and data, runs the root sequence
/// Tick0 once, then clears that state and runs any reset requested during the walk. From the root
/// the walk passes through nested sequences, decorator nodes evaluated through sender.TickAgent and
/// sender.ResetAgent, and four embedded reference trees that receive the same sender. Forwards are
/// installed through the SetXForward methods or by reflection on the agent, and removed by
/// ResetForwards. Per-node progress lives in the idx, rst and init fields, which only the matching
/// ResetN methods restore.
/// </summary>
public class BTBehaviourLibraryT6 : Behave.Runtime.Tree
{
    /// <summary>
    /// Id of the node most recently entered by a TickN method. SetActiveComponent updates it
    /// together with activeReferenceTree, and nothing clears it after a tick, so it keeps the last
    /// node visited.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, or -1 between calls. Both methods set it
    /// before their switch and set it back to -1 on the way out, including the early return taken
    /// when a reset forward is installed.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// String and float arguments of the TickAgent or ResetAgent call in progress, read by handlers
    /// through ActiveStringParameter and ActiveFloatParameter. They go back to empty and zero when
    /// either method reaches its end.
    /// </summary>
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0f;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress. Both are null outside those calls, so
    /// ActiveAgent and ActiveData only carry values while a tick or reset is running.
    /// </summary>
    Behave.Runtime.IAgent activeAgent = null;
    object activeData = null;
    Behave.Runtime.Tree activeReferenceTree = null;
    /// <summary>
    /// Value of Behave.Runtime.Resources.Time taken at the start of each Tick, exposed as
    /// LastTickTime and kept until the next Tick.
    /// </summary>
    float lastTickTime = 0f;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
    /// last, because both setters write it. Reset does not clear it.
    /// </summary>
    int lastTicked = 0;
    /// <summary>
    /// Set only through the ActiveContext setter and put back to Unknown by Reset.
    /// </summary>
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// tickActive is true only while Tick runs Tick0, and Reset checks it to defer itself through
    /// resetRequest. init keeps the init flag of the most recent TickAgent call and is what
    /// TickInit reports.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;
    
    /// <summary>
    /// Each handler id has three delegate fields. The IF field is set by SetInitForward and called
    /// when TickAgent gets init true, the TF field by SetTickForward and called on every TickAgent,
    /// and the RF field by SetResetForward and called by ResetAgent. A null field makes those
    /// methods fall back to the typed methods of BABehaviourLibrary_BehaviourImpl.
    /// </summary>
    Behave.Runtime.TickForward AIFStop = null;
    Behave.Runtime.TickForward ATFStop = null; 
    Behave.Runtime.ResetForward ARFStop = null;
    
    Behave.Runtime.TickForward AIFWait = null;
    Behave.Runtime.TickForward ATFWait = null; 
    Behave.Runtime.ResetForward ARFWait = null;
    
    Behave.Runtime.TickForward AIFStartAnimation = null;
    Behave.Runtime.TickForward ATFStartAnimation = null; 
    Behave.Runtime.ResetForward ARFStartAnimation = null;
    
    Behave.Runtime.TickForward AIFWalkRandomDir = null;
    Behave.Runtime.TickForward ATFWalkRandomDir = null; 
    Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    
    Behave.Runtime.TickForward AIFEvadeTarget = null;
    Behave.Runtime.TickForward ATFEvadeTarget = null; 
    Behave.Runtime.ResetForward ARFEvadeTarget = null;
    
    Behave.Runtime.TickForward AIFDieEffect = null;
    Behave.Runtime.TickForward ATFDieEffect = null; 
    Behave.Runtime.ResetForward ARFDieEffect = null;
    
    Behave.Runtime.TickForward AIFNotifyDeath = null;
    Behave.Runtime.TickForward ATFNotifyDeath = null; 
    Behave.Runtime.ResetForward ARFNotifyDeath = null;
    
    Behave.Runtime.TickForward AIFAdjustExperience = null;
    Behave.Runtime.TickForward ATFAdjustExperience = null; 
    Behave.Runtime.ResetForward ARFAdjustExperience = null;
    
    Behave.Runtime.TickForward AIFDestroy = null;
    Behave.Runtime.TickForward ATFDestroy = null; 
    Behave.Runtime.ResetForward ARFDestroy = null;
    
    /// <summary>
    /// Decorator handlers use the same three-field layout as the action handlers above. The
    /// D-prefixed fields belong to ids 36, 42, 45, 48, 54 and 58.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration = null;
    Behave.Runtime.TickForward DTFDuration = null; 
    Behave.Runtime.ResetForward DRFDuration = null;
    
    Behave.Runtime.TickForward DIFWhileAlive = null;
    Behave.Runtime.TickForward DTFWhileAlive = null; 
    Behave.Runtime.ResetForward DRFWhileAlive = null;
    
    Behave.Runtime.TickForward DIFWhileTargetNotInRange = null;
    Behave.Runtime.TickForward DTFWhileTargetNotInRange = null; 
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange = null;
    
    Behave.Runtime.TickForward DIFWhileTargetInRange = null;
    Behave.Runtime.TickForward DTFWhileTargetInRange = null; 
    Behave.Runtime.ResetForward DRFWhileTargetInRange = null;
    
    Behave.Runtime.TickForward DIFWhileHealth = null;
    Behave.Runtime.TickForward DTFWhileHealth = null; 
    Behave.Runtime.ResetForward DRFWhileHealth = null;
    
    Behave.Runtime.TickForward DIFWhileNotHealth = null;
    Behave.Runtime.TickForward DTFWhileNotHealth = null; 
    Behave.Runtime.ResetForward DRFWhileNotHealth = null;
    
    
    /// <summary>
    /// Cursors of the three two-child sequences Tick0, Tick2 and Tick6. Each holds the index of the
    /// child to tick next and goes back to 0 in the matching Reset0, Reset2 or Reset6.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// rstN is set when TickN runs and cleared at the end of ResetN, which returns at once while it
    /// is false. This keeps a reset from reaching nodes, decorator handlers or reference trees that
    /// have not been ticked since their last reset.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    int idx2 = 0;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;
    bool rst5 = false;
    int idx6 = 0;
    bool rst6 = false;
    bool rst7 = false;
    bool rst8 = false;
    bool rst9 = false;
    bool rst10 = false;
    bool rst11 = false;
    
    
    
    /// <summary>
    /// initN is passed as the init argument of TickAgent for the decorator at node N. It is true on
    /// the first tick after construction or after ResetN, and false once that decorator has
    /// returned a non-final result, so the decorator's init step runs once per activation.
    /// </summary>
    bool init1 = true;
    bool init3 = true;
    /// <summary>
    /// Reference nodes 4, 8, 10 and 11 each own a tree instance created with this object. ref4 and
    /// ref8 are both BTBehaviourLibraryT7, but they are separate instances and keep their own
    /// progress.
    /// </summary>
    BTBehaviourLibraryT7 ref4 = new BTBehaviourLibraryT7();
    bool init5 = true;
    bool init7 = true;
    BTBehaviourLibraryT7 ref8 = new BTBehaviourLibraryT7();
    bool init9 = true;
    BTBehaviourLibraryT5 ref10 = new BTBehaviourLibraryT5();
    BTBehaviourLibraryT4 ref11 = new BTBehaviourLibraryT4();
    

    /// <summary>
    /// Only initialises the runtime. No agent is bound and no forwards are reflected, so TickAgent
    /// relies on forwards installed later or on its typed and generic fallbacks.
    /// </summary>
    internal BTBehaviourLibraryT6()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Binds the agent through the base Init, then, when reflectAgent is true, passes the agent to
    /// ReflectForwards after converting it to its own runtime type with System.Convert.ChangeType.
    /// </summary>
    internal BTBehaviourLibraryT6(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
     
		Init (agent);
		if (reflectAgent)
        {			
	 		ReflectForwards(System.Convert.ChangeType(agent, agent.GetType()));						
		}
    }
    
    /// <summary>
    /// An agent whose static type is only IAgent goes through reflection to find its forwards.
    /// </summary>
    internal BTBehaviourLibraryT6(Behave.Runtime.IAgent agent) : this (agent, true)
    {
    }
    
    /// <summary>
    /// C# overload resolution picks this constructor when the argument's static type is
    /// BABehaviourLibrary_BehaviourImpl. Reflection is skipped, but TickAgent and ResetAgent still
    /// reach that type's Init, Tick and Reset methods directly whenever a forward field is null.
    /// </summary>
    internal BTBehaviourLibraryT6(BABehaviourLibrary_BehaviourImpl agent) : this (agent, false)
    {        
    }
    
    ///<summary>Behave.Runtime.Tree interface</summary>
    public override System.Type LibraryActions 
    { 
	    // Reports the enum type whose members name this library's actions.
	    get { return typeof (BLBehaviourLibrary.ActionType); } 
	}

    public override bool TickActive
    {
        get { return tickActive; }
    }
    
    public override int ActiveContext 
    { 
	    // The setter casts any int to ContextType without checking that it is a defined member,
	    // and the getter returns the stored value as an int.
	    get { return (int) activeContext; } 
	    set { activeContext = (BLBehaviourLibrary.ContextType)value; } 
    }
    
	/// <summary>
	/// Fixed value of 3.0 reported to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency { get { return 3.0f; } }

	public override int ActiveID 
    {
        get { return activeID; }
    }
    
    public override string ActiveStringParameter 
    {
        get { return activeStringParameter; }
    }   
    
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }
    
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
    
    public override object ActiveData
    {
        get { return activeData; }
    }
    
        
    public override int LastTicked
    {
        get { return lastTicked; }
    }
    
    public override int LastTickedAction
    {   
        get { return (int)lastTickedAction; }
        // Assigning an action also overwrites lastTicked, so LastTicked follows whichever of the
        // action or decorator setters ran last. The decorator nodes below assign
        // LastTickedDecorator on the sender right after each decorator call.
        set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    
    public override int LastTickedDecorator
    {   
        get { return (int)lastTickedDecorator; }
        set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    
    public override float LastTickTime
    {
        get { return lastTickTime; }
    }
    
    /// <summary>
    /// ToString returns the same fixed string as Name.
    /// </summary>
    public override string Name { get { return "HORSE/HorseBehaviour"; } }
    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {   
        get { return activeComponent; }
    }
    
    public override bool TickInit
    {
        get { return init; }
    }
    
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }
    
    /// <summary>
    /// Fixed metadata: a data size of 450, no debug support and no asset data.
    /// </summary>
    public override int DataSize { get { return 450; } }
    public override bool DebugAvailable { get { return false; } }
	public override byte [] AssetData { get { return null; } }
    
    public override bool Plugged 
    {
        get 
        {
            // Always reports true, and the setter ignores any value assigned to it.
            return true;
        }
        
        set 
        {
            
        }
    }
    
    /// <summary>
    /// Records the node being entered and sets ActiveReferenceTree to the embedded tree for nodes
    /// 4, 8, 10 and 11. Every other id sets it to null, so the property is non-null only while the
    /// last node entered is a reference node. Example: Tick8 calls this with 8 and exposes ref8;
    /// the next call from Tick9 with 9 sets it back to null.
    /// </summary>
    void SetActiveComponent (int id)
    {
        activeComponent = id;
    
        switch (id)
        {
            case 4:
                activeReferenceTree = ref4;
                break;
            case 8:
                activeReferenceTree = ref8;
                break;
            case 10:
                activeReferenceTree = ref10;
                break;
            case 11:
                activeReferenceTree = ref11;
                break;
            default:
                activeReferenceTree = null;
                break;
                
        }
    }

    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // This flag must be set before Tick0 so that a Reset reached from inside the tree is
        // deferred instead of clearing node state in the middle of the walk.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The time is taken before the walk, so every handler reached during this tick sees the
        // same value through LastTickTime.
        lastTickTime = Behave.Runtime.Resources.Time;
    
        // The nodes below read the agent and data from sender, not from these fields, so what
        // handlers see depends on the tree passed as sender.
        var result = Tick0(sender);
        
        activeData = null;
        activeAgent = null;   
        
        tickActive = false;
        
        // Example: a handler calls Reset during Tick0, and Reset only sets resetRequest because
        // tickActive is true. Once tickActive is cleared, the deferred reset runs here with this
        // Tick's agent, sender and data. The result computed before the reset is still returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);   
        }
        
        return result;
    }
    
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Deferral keeps the node cascade from running while Tick0 is still using idx, rst and
        // init state. The agent, sender and data passed to this deferred call are dropped, because
        // Tick reruns Reset with its own.
        if (tickActive)
        {            
            resetRequest = true;
            return;
        }
        
        resetRequest = false;
                
        // Agent and data are published for the length of Reset0, just as Tick does for Tick0, and
        // cleared again afterwards.
        activeAgent = agent;
        activeData = data;
        
        // Reset0 cascades down through every node flagged as ticked. It rewinds sequence cursors,
        // restores decorator init flags, calls decorator reset handlers through sender.ResetAgent
        // and resets the embedded trees.
        Reset0(sender);
        
        activeData = null;
        activeAgent = null; 
        
        // These are cleared after the node cascade. lastTicked, lastTickTime and activeComponent
        // are not touched and keep their last values.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    ///  This function is called when the tree is acting as referenced tree
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // In order to exploit library actions call sender methods
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
    
        // Dispatches one handler id. For a known id, if init is true the init forward runs, or
        // else the typed Init method when sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl.
        // A Failure there ends the call with Failure before any tick step. Then the tick forward
        // runs, or else the typed Tick method, or else the agent's generic Tick. If init is true
        // but neither an init forward nor the typed agent is present, the init step is skipped.
        activeID = id;
        // this.init is not cleared on exit, so TickInit keeps reporting the flag of the last call
        // after it returns.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        // The known ids are 1, 7, 8, 12, 19, 27, 29, 33, 34, 36, 42, 45, 48, 54 and 58.
        // ResetAgent, the three SetXForward methods and ReflectForwards handle the same set.
        switch (id)
        {
            case 27:
                
                // Example for id 27 with init true and only ATFStartAnimation set:
                // AIFStartAnimation is null, so InitStartAnimationAction runs if
                // sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl. If it returns Failure,
                // the break leaves the switch with Failure and ATFStartAnimation is never called
                // for this tick.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                // The tick step's result is returned unchanged, including Running, and it
                // overwrites the Success the method started with.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                } 
                else
                {
                    // Generic fallback used when neither a tick forward nor the typed agent is
                    // available. The same IAgent.Tick call is made for every id and receives only
                    // the sender.
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            // This case and the ones after it repeat the id-27 pattern with their own forward
            // fields and typed methods; only the handler names differ.
            case 29:
                
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 33:
                
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 34:
                
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            // Decorator ids such as 36 follow the same pattern, calling the typed Init...Decorator
            // and Tick...Decorator methods instead of the ...Action ones.
            case 36:
                
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            case 12:
                
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 8:
                
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 19:
                
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 1:
                
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 7:
                
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            case 58:
                
                if (init)
                {
                    if (DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            case 54:
                
                if (init)
                {
                    if (DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            case 42:
                
                if (init)
                {
                    if (DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            case 45:
                
                if (init)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            case 48:
                
                if (init)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;                        
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure) 
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
            
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                } 
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                
                break;
            
            
            // An id outside the known set is logged through Behave.Runtime.Resources.LogError and
            // reported as Failure without calling any handler.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }   
        
        // Clean up state
        activeID = -1;
        // The parameters are cleared only after the switch, so handlers can read them during both
        // the init step and the tick step.
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        return result;
    }
    
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Resets one handler id. If a reset forward is installed, it is the only call made:
        // activeID goes back to -1 and the method returns at once, skipping the generic agent
        // Reset and leaving the string and float parameters set. Without a forward, the typed
        // Reset method runs when sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl, and the
        // generic Reset below follows.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        
        switch (id)
        {
            case 27:
                    
                if (ARFStartAnimation != null)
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
            
            case 29:
                    
                if (ARFStop != null)
                {
                    ARFStop(sender);                
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);                
                }
                
                break;
            
            case 33:
                    
                if (ARFWait != null)
                {
                    ARFWait(sender);                
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);                
                }
                
                break;
            
            case 34:
                    
                if (ARFWalkRandomDir != null)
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
            
            case 36:
                    
                if (DRFDuration != null)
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
            
            
            case 12:
                    
                if (ARFEvadeTarget != null)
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
            
            case 8:
                    
                if (ARFDieEffect != null)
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
            
            case 19:
                    
                if (ARFNotifyDeath != null)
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
            
            case 1:
                    
                if (ARFAdjustExperience != null)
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
            
            case 7:
                    
                if (ARFDestroy != null)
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
            
            case 58:
                    
                if (DRFWhileTargetNotInRange != null)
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
            
            case 54:
                    
                if (DRFWhileTargetInRange != null)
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
            
            case 42:
                    
                if (DRFWhileAlive != null)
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
            
            case 45:
                    
                if (DRFWhileHealth != null)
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
            
            case 48:
                    
                if (DRFWhileNotHealth != null)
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
            
            
            // Unknown ids do nothing in the switch but still reach the generic agent Reset.
            // TickAgent, by contrast, logs them as errors.
            default:
                break;
        }
        
        // Reached for every id without an installed reset forward, including after a typed Reset
        // method, so a BABehaviourLibrary_BehaviourImpl agent receives both reset calls.
        sender.ActiveAgent.Reset(sender);
        
        // Clean up
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores init in the init field for the id and returns true. An unknown id changes nothing and
    /// returns false. Passing null clears the field, so TickAgent falls back to the typed Init
    /// method again.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {

        switch (id)
        {
            case 27:
                
                AIFStartAnimation = init;
            
                break;
            
            case 29:
                
                AIFStop = init;
            
                break;
            
            case 33:
                
                AIFWait = init;
            
                break;
            
            case 34:
                
                AIFWalkRandomDir = init;
            
                break;
            
            case 36:
                
                DIFDuration = init;
                break;
            
            case 12:
                
                AIFEvadeTarget = init;
            
                break;
            
            case 8:
                
                AIFDieEffect = init;
            
                break;
            
            case 19:
                
                AIFNotifyDeath = init;
            
                break;
            
            case 1:
                
                AIFAdjustExperience = init;
            
                break;
            
            case 7:
                
                AIFDestroy = init;
            
                break;
            
            case 58:
                
                DIFWhileTargetNotInRange = init;
            
                break;
            
            case 54:
                
                DIFWhileTargetInRange = init;
            
                break;
            
            case 42:
                
                DIFWhileAlive = init;
            
                break;
            
            case 45:
                
                DIFWhileHealth = init;
            
                break;
            
            case 48:
                
                DIFWhileNotHealth = init;
            
                break;
            
            
            default:
                return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Same id-to-field mapping for tick forwards. A replacement takes effect on the next TickAgent
    /// call for that id, and null brings back the typed or generic Tick fallback.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 27:
                
                ATFStartAnimation = tick;
            
                break;
            
            case 29:
                
                ATFStop = tick;
            
                break;
            
            case 33:
                
                ATFWait = tick;
            
                break;
            
            case 34:
                
                ATFWalkRandomDir = tick;
            
                break;
            
            case 36:
                
                DTFDuration = tick;
                break;
            
            case 12:
                
                ATFEvadeTarget = tick;
            
                break;
            
            case 8:
                
                ATFDieEffect = tick;
            
                break;
            
            case 19:
                
                ATFNotifyDeath = tick;
            
                break;
            
            case 1:
                
                ATFAdjustExperience = tick;
            
                break;
            
            case 7:
                
                ATFDestroy = tick;
            
                break;
            
            case 58:
                
                DTFWhileTargetNotInRange = tick;
            
                break;
            
            case 54:
                
                DTFWhileTargetInRange = tick;
            
                break;
            
            case 42:
                
                DTFWhileAlive = tick;
            
                break;
            
            case 45:
                
                DTFWhileHealth = tick;
            
                break;
            
            case 48:
                
                DTFWhileNotHealth = tick;
            
                break;
            
            
            default:
                return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Same id-to-field mapping for reset forwards. While a field is non-null, ResetAgent calls
    /// only that delegate and skips both the typed Reset method and the generic agent Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 27:
                
                ARFStartAnimation = reset;
            
                break;
            
            case 29:
                
                ARFStop = reset;
            
                break;
            
            case 33:
                
                ARFWait = reset;
            
                break;
            
            case 34:
                
                ARFWalkRandomDir = reset;
            
                break;
            
            case 36:
                
                DRFDuration = reset;
                break;
            
            case 12:
                
                ARFEvadeTarget = reset;
            
                break;
            
            case 8:
                
                ARFDieEffect = reset;
            
                break;
            
            case 19:
                
                ARFNotifyDeath = reset;
            
                break;
            
            case 1:
                
                ARFAdjustExperience = reset;
            
                break;
            
            case 7:
                
                ARFDestroy = reset;
            
                break;
            
            case 58:
                
                DRFWhileTargetNotInRange = reset;
            
                break;
            
            case 54:
                
                DRFWhileTargetInRange = reset;
            
                break;
            
            case 42:
                
                DRFWhileAlive = reset;
            
                break;
            
            case 45:
                
                DRFWhileHealth = reset;
            
                break;
            
            case 48:
                
                DRFWhileNotHealth = reset;
            
                break;
            
            
            default:
                return false;
        }
        
        return true;
    }
    
    /// <summary>
    ///  Reflects forwards definitions in a behaviour object
	///  Delegates must be named without format (TickBehaviourComponent), and arguments types must match the ones defined in 
	///  the forward
    /// </summary> 
    public override void ReflectForwards(object target)
    {		
        // A null target is ignored. Otherwise each of the fifteen handler ids is handed to the
        // base overload with a name suffix that matches the typed fallbacks in TickAgent and
        // ResetAgent. For example, 29 goes with StopAction, alongside InitStopAction,
        // TickStopAction and ResetStopAction.
        if (target != null)
        {
            ReflectForwards(target, 29, "StopAction");
            ReflectForwards(target, 33, "WaitAction");
            ReflectForwards(target, 27, "StartAnimationAction");
            ReflectForwards(target, 34, "WalkRandomDirAction");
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
        }
    }
    
    /// <summary>
    ///  Clears all forwards when an object is destroyed
	///  Safe to be called from any location
    /// </summary>
    /// <param name="target"> The object that forwards are referring to</param>
    public override void ResetForwards(object target)
    { 
        // All 45 forward fields, the init, tick and reset fields of all fifteen ids, are passed by
        // ref together with the target, so the helper can replace the field itself.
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
    }
    
    //------------------- States -------------------
    
    Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender)
    {
        // Root sequence over node 1 (decorator 42 around the sequence at node 2) and node 11
        // (ref11). It advances at most one child per call: a child's Success bumps idx0 and
        // returns Running, and only the last child's Success completes the sequence. Example: on
        // call 1 Tick1 succeeds, idx0 becomes 1 and Running is returned; on call 2 Tick11
        // succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
        rst0 = true;
        // Entering the root sets ActiveReferenceTree to null until a reference node is reached
        // deeper in the walk.
        SetActiveComponent(0);
        
        switch (idx0)
        {
            case 0:
                // Node 1's Failure fails the whole root at once and resets it, so node 11 is never
                // ticked in that pass.
                switch (Tick1 (sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx0++;
                        if (idx0 >= 2)
                        {
                            Reset0 (sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        // Running is returned on the same call as the child's Success. Tick11 is
                        // first ticked on the following call.
                        return Behave.Runtime.BehaveResult.Running;
            
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset0 (sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // A Running child, or any other non-final result, leaves idx0 unchanged, so the
                // same child is ticked again on the next call.
                return Behave.Runtime.BehaveResult.Running;
            // Second child: its Success takes idx0 to 2, which always meets the limit, so the root
            // completes here.
            case 1:
                switch (Tick11 (sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx0++;
                        if (idx0 >= 2)
                        {
                            Reset0 (sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
            
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset0 (sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        }
        
        // Reached only when idx0 is outside 0 and 1, in which case the sequence is reset and
        // treated as finished.
        Reset0 (sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    
    void Reset0 (Behave.Runtime.Tree sender)
    {
        // A root not ticked since its last reset does nothing. This also stops a repeated Reset
        // from calling decorator reset handlers a second time.
        if (!rst0)
        {
            return;
        }

        // The cursor is rewound first, then the children are reset in child order. Each child
        // applies its own rst guard, so only nodes ticked since their last reset are touched.
        idx0 = 0;
        
        Reset1 (sender);
        
        Reset11 (sender);
        
        rst0 = false;
    }

    
    
    Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender)
    {
        // Decorator node for id 42 wrapping the sequence at node 2. The decorator is evaluated
        // through sender.TickAgent with init1 as its init flag, and its result selects one of the
        // three paths below.
        rst1 = true;
        SetActiveComponent(1);
        
        // Example of a first call: init1 is true, so the handler for 42 gets its init step before
        // its tick step. If it returns Success and Tick2 returns Running, init1 becomes false, and
        // later calls skip the init step until Reset1 restores it.
        var decoratorResult = sender.TickAgent(42, init1, sender, string.Empty, 0f);
        // The decorator id is recorded on the sender only after TickAgent has returned.
        sender.LastTickedDecorator = 42;
        
        switch (decoratorResult)
        {
        
            // Decorator Success: a finished child result becomes this node's result and the node
            // is reset, while a Running child keeps the node Running.
            case Behave.Runtime.BehaveResult.Success:
                
                switch (Tick2 (sender))
                {	
                    case Behave.Runtime.BehaveResult.Success:
                        
                        Reset1 (sender);
                        return Behave.Runtime.BehaveResult.Success;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1 (sender);
                        return Behave.Runtime.BehaveResult.Failure;						
                }
                
                // Reached only when the child did not finish. The finished paths run Reset1, which
                // sets init1 back to true, so clearing it only matters here.
                init1 = false;
                
                
                return Behave.Runtime.BehaveResult.Running;
            
            case Behave.Runtime.BehaveResult.Failure: // Decorator has failed, skip subtree
                               
                // A failing decorator is reported upward as Success, so the enclosing root
                // sequence moves on to node 11 instead of failing.
                Reset1 (sender);
                
                return Behave.Runtime.BehaveResult.Success;
            
            
            // Any other decorator result, such as Running: the child is still ticked, and when it
            // finishes with Success or Failure only the child sequence is reset. The child then
            // restarts on the next call while this node stays Running and the decorator is not
            // re-initialised.
            default:                
                switch (Tick2 (sender))
                {	
                
					case Behave.Runtime.BehaveResult.Success:
                        Reset2 (sender);						
                        break;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        // Failure shares the Success handling through goto case, so either
                        // finished result restarts the child.
                        goto case Behave.Runtime.BehaveResult.Success;
                }
                
                init1 = false;
                
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    void Reset1 (Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        
        // init1 is restored so the next activation runs the decorator's init step. The decorator
        // is reset through the sender before the child sequence is reset.
        init1 = true;
        
        
        sender.ResetAgent(42, sender, string.Empty, 0f);            
        Reset2 (sender);        
        rst1 = false;
    }
    
    
    
    Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender)
    {
        // Inner sequence of node 3 (decorator 58 around ref4) and node 5 (decorator 54 around the
        // sequence at node 6). It steps one child per call exactly like Tick0.
        rst2 = true;
        SetActiveComponent(2);
        
        // Example: Tick3 succeeds, idx2 becomes 1 and Running is returned. On the next call Tick5
        // runs, and its Success takes idx2 to 2, resets this node and returns Success to Tick1.
        switch (idx2)
        {
            case 0:
                switch (Tick3(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx2++;
                        if (idx2 >= 2)
                        {
                            Reset2(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
            
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            case 1:
                switch (Tick5(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx2++;
                        if (idx2 >= 2)
                        {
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
        
        // Reached only for a cursor outside 0 and 1; the sequence resets and reports Success.
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    
    void Reset2 (Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        // The cursor is rewound before the children are reset, each through its own rst guard.
        idx2 = 0;
        
        Reset3 (sender);
        
        Reset5 (sender);
        
        rst2 = false;
    }

    
    
    Behave.Runtime.BehaveResult Tick3 (Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        
        // Decorator 58 is called with an empty string and a float of 10, the same values Reset3
        // passes to ResetAgent. Handlers read them through ActiveStringParameter and
        // ActiveFloatParameter of the tree whose TickAgent handles the call.
        var decoratorResult = sender.TickAgent(58, init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 58;
        
        switch (decoratorResult)
        {
        
            // Decorator Success ties this node's outcome to ref4's: a finished ref4 result resets
            // the node and is passed up, while a running ref4 keeps it Running.
            case Behave.Runtime.BehaveResult.Success:
                
                switch (Tick4 (sender))
                {	
                    case Behave.Runtime.BehaveResult.Success:
                        
                        Reset3 (sender);
                        return Behave.Runtime.BehaveResult.Success;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3 (sender);
                        return Behave.Runtime.BehaveResult.Failure;						
                }
                
                init3 = false;
                
                
                return Behave.Runtime.BehaveResult.Running;
            
            case Behave.Runtime.BehaveResult.Failure: // Decorator has failed, skip subtree
                               
                // Because a failing decorator 58 reports Success, Tick2 advances to node 5 on the
                // next call without ticking ref4.
                Reset3 (sender);
                
                return Behave.Runtime.BehaveResult.Success;
            
            
            default:                
                // While decorator 58 returns a non-final result, ref4 is ticked on each call and
                // reset whenever it finishes, so it restarts under the same decorator activation.
                switch (Tick4 (sender))
                {	
                
					case Behave.Runtime.BehaveResult.Success:
                        Reset4 (sender);						
                        break;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        goto case Behave.Runtime.BehaveResult.Success;
                }
                
                init3 = false;
                
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    void Reset3 (Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        
        // Restoring init3 makes the next activation of node 3 run the decorator's init step again.
        init3 = true;
        
        
        // The same id, string and float as in Tick3 are passed, so the reset handler sees the
        // arguments of the tick it undoes.
        sender.ResetAgent(58, sender, string.Empty, 10f);           
        Reset4 (sender);        
        rst3 = false;
    }
    
    
    
    Behave.Runtime.BehaveResult Tick4 (Behave.Runtime.Tree sender)
    {
        // Reference node: ticks ref4 with the sender's agent and data and the sender itself, so
        // decorator and action ids inside ref4 are dispatched through the same sender. A finished
        // result resets ref4 before being passed up, and any other result maps to Running.
        rst4 = true;
        SetActiveComponent(4);
        switch (ref4.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
        
            case Behave.Runtime.BehaveResult.Success:
            
                Reset4 (sender); 
                return Behave.Runtime.BehaveResult.Success;
        
            case Behave.Runtime.BehaveResult.Failure:
                Reset4 (sender);        
                return Behave.Runtime.BehaveResult.Failure;
        }
        
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset4 (Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
    
        // Runs only if ref4 was ticked since its last reset, and passes ref4 the sender's current
        // agent and data.
        ref4.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst4 = false;
    }
    
    
    Behave.Runtime.BehaveResult Tick5 (Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        
        // Decorator 54, called with float 10, wraps the sequence at node 6 using the same
        // three-path structure as Tick1 and Tick3.
        var decoratorResult = sender.TickAgent(54, init5, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 54;
        
        switch (decoratorResult)
        {
        
            case Behave.Runtime.BehaveResult.Success:
                
                switch (Tick6 (sender))
                {	
                    case Behave.Runtime.BehaveResult.Success:
                        
                        Reset5 (sender);
                        return Behave.Runtime.BehaveResult.Success;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5 (sender);
                        return Behave.Runtime.BehaveResult.Failure;						
                }
                
                init5 = false;
                
                
                return Behave.Runtime.BehaveResult.Running;
            
            case Behave.Runtime.BehaveResult.Failure: // Decorator has failed, skip subtree
                               
                // A failing decorator 54 counts as Success for node 5, which completes the
                // sequence at node 2 because node 5 is its last child.
                Reset5 (sender);
                
                return Behave.Runtime.BehaveResult.Success;
            
            
            default:                
                // While decorator 54 is neither Success nor Failure, the sequence at node 6 is
                // reset each time it finishes, so it starts again from its first child.
                switch (Tick6 (sender))
                {	
                
					case Behave.Runtime.BehaveResult.Success:
                        Reset6 (sender);						
                        break;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        goto case Behave.Runtime.BehaveResult.Success;
                }
                
                init5 = false;
                
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    void Reset5 (Behave.Runtime.Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        
        // Restoring init5 means the handler for 54 gets its init step on the next activation of
        // node 5.
        init5 = true;
        
        
        // The reset arguments match those given to TickAgent in Tick5.
        sender.ResetAgent(54, sender, string.Empty, 10f);           
        Reset6 (sender);        
        rst5 = false;
    }
    
    
    
    Behave.Runtime.BehaveResult Tick6 (Behave.Runtime.Tree sender)
    {
        // Sequence of node 7 (decorator 45 around ref8) and node 9 (decorator 48 around ref10),
        // advanced one child per call.
        rst6 = true;
        SetActiveComponent(6);
        
        // Example: node 7 succeeds, idx6 becomes 1 and Running is returned. On a later call node 9
        // succeeds, idx6 reaches 2, this node resets and returns Success, which lets Tick5 finish.
        switch (idx6)
        {
            case 0:
                switch (Tick7(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx6++;
                        if (idx6 >= 2)
                        {
                            Reset6(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
            
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
            case 1:
                switch (Tick9(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx6++;
                        if (idx6 >= 2)
                        {
                            Reset6(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
            
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                return Behave.Runtime.BehaveResult.Running;
        }
        
        // Reached only for a cursor outside 0 and 1; the sequence resets and reports Success.
        Reset6(sender);
        return Behave.Runtime.BehaveResult.Success;
    }
    
    void Reset6 (Behave.Runtime.Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        // The cursor is rewound first, then nodes 7 and 9 are reset through their own rst guards.
        idx6 = 0;
        
        Reset7 (sender);
        
        Reset9 (sender);
        
        rst6 = false;
    }

    
    
    Behave.Runtime.BehaveResult Tick7 (Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        
        // Decorator 45 is called with an empty string and a float of 0.99, and Reset7 repeats the
        // same arguments.
        var decoratorResult = sender.TickAgent(45, init7, sender, string.Empty, 0.99f);
        sender.LastTickedDecorator = 45;
        
        switch (decoratorResult)
        {
        
            // On decorator Success, ref8's finished result becomes node 7's result, and a running
            // ref8 keeps node 7 Running.
            case Behave.Runtime.BehaveResult.Success:
                
                switch (Tick8 (sender))
                {	
                    case Behave.Runtime.BehaveResult.Success:
                        
                        Reset7 (sender);
                        return Behave.Runtime.BehaveResult.Success;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7 (sender);
                        return Behave.Runtime.BehaveResult.Failure;						
                }
                
                init7 = false;
                
                
                return Behave.Runtime.BehaveResult.Running;
            
            case Behave.Runtime.BehaveResult.Failure: // Decorator has failed, skip subtree
                               
                // A failing decorator 45 counts as Success, so the sequence at node 6 moves on to
                // node 9 without ticking ref8.
                Reset7 (sender);
                
                return Behave.Runtime.BehaveResult.Success;
            
            
            default:                
                // While decorator 45 returns a non-final result, ref8 is restarted after each
                // finish and node 7 stays Running.
                switch (Tick8 (sender))
                {	
                
					case Behave.Runtime.BehaveResult.Success:
                        Reset8 (sender);						
                        break;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        goto case Behave.Runtime.BehaveResult.Success;
                }
                
                init7 = false;
                
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    void Reset7 (Behave.Runtime.Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        
        // Restoring init7 re-enables the decorator's init step for the next activation.
        init7 = true;
        
        
        // The reset call mirrors the tick call's id, string and float.
        sender.ResetAgent(45, sender, string.Empty, 0.99f);           
        Reset8 (sender);        
        rst7 = false;
    }
    
    
    
    Behave.Runtime.BehaveResult Tick8 (Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        // Same reference-node pattern as Tick4, applied to ref8. ref8 is a separate
        // BTBehaviourLibraryT7 instance, so its progress is independent of ref4.
        switch (ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
        
            case Behave.Runtime.BehaveResult.Success:
            
                Reset8 (sender); 
                return Behave.Runtime.BehaveResult.Success;
        
            case Behave.Runtime.BehaveResult.Failure:
                Reset8 (sender);        
                return Behave.Runtime.BehaveResult.Failure;
        }
        
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset8 (Behave.Runtime.Tree sender)
    {
        if (!rst8)
        {
            return;
        }
    
        // Runs only if ref8 was ticked since its last reset.
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
    
    
    Behave.Runtime.BehaveResult Tick9 (Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        
        // Decorator 48, called with float 0.99, wraps ref10. If it fails, Tick6 still counts node
        // 9 as succeeded, and the sequence at node 6 completes.
        var decoratorResult = sender.TickAgent(48, init9, sender, string.Empty, 0.99f);
        sender.LastTickedDecorator = 48;
        
        switch (decoratorResult)
        {
        
            // On decorator Success, ref10's finished result becomes node 9's result, and a running
            // ref10 keeps node 9 Running.
            case Behave.Runtime.BehaveResult.Success:
                
                switch (Tick10 (sender))
                {	
                    case Behave.Runtime.BehaveResult.Success:
                        
                        Reset9 (sender);
                        return Behave.Runtime.BehaveResult.Success;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset9 (sender);
                        return Behave.Runtime.BehaveResult.Failure;						
                }
                
                init9 = false;
                
                
                return Behave.Runtime.BehaveResult.Running;
            
            case Behave.Runtime.BehaveResult.Failure: // Decorator has failed, skip subtree
                               
                // Reported upward as Success although ref10 was not ticked.
                Reset9 (sender);
                
                return Behave.Runtime.BehaveResult.Success;
            
            
            default:                
                // While decorator 48 returns a non-final result, ref10 is reset after each finish
                // and node 9 stays Running.
                switch (Tick10 (sender))
                {	
                
					case Behave.Runtime.BehaveResult.Success:
                        Reset10 (sender);						
                        break;
                        
                    case Behave.Runtime.BehaveResult.Failure:
                        goto case Behave.Runtime.BehaveResult.Success;
                }
                
                init9 = false;
                
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    void Reset9 (Behave.Runtime.Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        
        // Restoring init9 re-enables the decorator's init step for the next activation.
        init9 = true;
        
        
        // The reset call mirrors the tick call's id, string and float.
        sender.ResetAgent(48, sender, string.Empty, 0.99f);           
        Reset10 (sender);        
        rst9 = false;
    }
    
    
    
    Behave.Runtime.BehaveResult Tick10 (Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // Reference node for ref10, a BTBehaviourLibraryT5, ticked with the sender's agent and
        // data and the sender itself; finished results reset it before being passed up.
        switch (ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
        
            case Behave.Runtime.BehaveResult.Success:
            
                Reset10 (sender); 
                return Behave.Runtime.BehaveResult.Success;
        
            case Behave.Runtime.BehaveResult.Failure:
                Reset10 (sender);        
                return Behave.Runtime.BehaveResult.Failure;
        }
        
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset10 (Behave.Runtime.Tree sender)
    {
        if (!rst10)
        {
            return;
        }
    
        // Runs only if ref10 was ticked since its last reset.
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    
    
    Behave.Runtime.BehaveResult Tick11 (Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // Second child of the root: ref11, a BTBehaviourLibraryT4, with no decorator in front of
        // it. It is ticked only on a call after node 1 has succeeded, and its Success completes
        // the root sequence.
        switch (ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData))
        {
        
            case Behave.Runtime.BehaveResult.Success:
            
                Reset11 (sender); 
                return Behave.Runtime.BehaveResult.Success;
        
            case Behave.Runtime.BehaveResult.Failure:
                Reset11 (sender);        
                return Behave.Runtime.BehaveResult.Failure;
        }
        
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset11 (Behave.Runtime.Tree sender)
    {
        if (!rst11)
        {
            return;
        }
    
        // Runs only if ref11 was ticked since its last reset. Reset0 reaches it last, after the
        // node-1 branch.
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    
    
}
