/*
 * Runs a behaviour tree named PHENIX/PhenixWander whose root picks one of two branches by
 * priority, then ticks a fixed sequence of agent actions in that branch. A caller drives it
 * through Tick, which records the agent, data and time, walks the nodes from Tick0 down, and
 * clears that state again. Each leaf hands control back through sender.TickAgent, which calls the
 * init or tick forward bound for that id, or else the agent's own Tick. Forwards are bound by id
 * through the Set*Forward methods or ReflectForwards, and are cleared with ResetForwards. The
 * per-node initN, rstN and idxN fields hold progress between ticks, so a node that returns Running
 * resumes where it stopped, and the ResetN methods cascade down to restore them.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPrehistoricT43 : Behave.Runtime.Tree 
{   
   /// <summary>
   /// Id of the node being ticked, set by SetActiveComponent; it is not cleared when a tick ends,
   /// so it keeps the last node entered.
   /// </summary>
   private int activeComponent = -1;   
   /// <summary>
   /// Leaf id currently inside TickAgent or ResetAgent, or -1 between those calls.
   /// </summary>
   private int activeID = -1;   
   private string activeStringParameter = string.Empty;   
   private float activeFloatParameter = 0f;   
   private Behave.Runtime.IAgent activeAgent = null;   
   private object activeData = null;   
   private Behave.Runtime.Tree activeReferenceTree = null;   
   /// <summary>
   /// Resources.Time read at the start of the most recent Tick.
   /// </summary>
   private float lastTickTime = 0;   
   /// <summary>
   /// Shared by LastTickedAction and LastTickedDecorator, so it holds whichever of the two was
   /// written last, as an int.
   /// </summary>
   private int lastTicked = -1;   
   /// <summary>
   /// True only while Tick is walking the tree; Reset checks it and defers itself.
   /// </summary>
   private bool tickActive = false;	
   /// <summary>
   /// Set when Reset is called during a tick; Tick runs the deferred Reset once the walk has
   /// finished.
   /// </summary>
   private bool resetRequest = false;	
   /// <summary>
   /// Init flag passed to the most recent TickAgent call; it is not cleared afterwards, so TickInit
   /// reports the last call.
   /// </summary>
   private bool init = false;
  
   /// <summary>
   /// Written through ActiveContext and set back to Unknown by Reset; the tree walk itself never
   /// reads it.
   /// </summary>
   private BLBehaviourLibraryPrehistoric.ContextType activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
   private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
   private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
           
   /// <summary>
   /// initN is true when node N should start fresh on its next tick; a leaf clears it while its
   /// action returns Running, and ResetN sets it back.
   /// </summary>
   private bool init0 = true;
   private bool init9 = true;
   private bool init10 = true;
   private bool init11 = true;
   private bool init13 = true;
   private bool init14 = true;
   private bool init15 = true;
   private bool init16 = true;
    
   /// <summary>
   /// Three forwards per leaf: AIF/DIF run on a fresh start, ATF/DTF run on each tick, and ARF/DRF
   /// replace the agent's reset; any left null falls back to the agent.
   /// </summary>
   private Behave.Runtime.TickForward AIFStop = null;
   private Behave.Runtime.TickForward ATFStop = null;
   private Behave.Runtime.ResetForward ARFStop = null;   
   private Behave.Runtime.TickForward AIFStartAnimation = null;
   private Behave.Runtime.TickForward ATFStartAnimation = null;
   private Behave.Runtime.ResetForward ARFStartAnimation = null;   
   private Behave.Runtime.TickForward AIFWait = null;
   private Behave.Runtime.TickForward ATFWait = null;
   private Behave.Runtime.ResetForward ARFWait = null;   
   private Behave.Runtime.TickForward AIFEnableBreath = null;
   private Behave.Runtime.TickForward ATFEnableBreath = null;
   private Behave.Runtime.ResetForward ARFEnableBreath = null;   
   private Behave.Runtime.TickForward AIFWalkRandomDir = null;
   private Behave.Runtime.TickForward ATFWalkRandomDir = null;
   private Behave.Runtime.ResetForward ARFWalkRandomDir = null;   
   private Behave.Runtime.TickForward DIFDuration = null;
   private Behave.Runtime.TickForward DTFDuration = null;
   private Behave.Runtime.ResetForward DRFDuration = null;   

   /// <summary>
   /// idxN is the current child position of a sequence, or the chosen branch of the root; rstN
   /// marks that node N was ticked since its last reset, so ResetN skips nodes that never ran.
   /// </summary>
   private int idx0 = 0;
   private bool rst0 = false;
   private int idx8 = 0;
   private bool rst8 = false;
   private bool rst9 = false;
   private bool rst10 = false;
   private bool rst11 = false;
   private int idx12 = 0;
   private bool rst12 = false;
   private bool rst13 = false;
   private bool rst14 = false;
   private bool rst15 = false;
   private bool rst16 = false;

   /// <summary>
   /// Initialises the runtime core and the base tree for the agent; when reflectAgent is true it
   /// also binds forwards found on the agent through ReflectForwards.
   /// </summary>
   internal BTBehaviourLibraryPrehistoricT43(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
   {   
      Behave.Runtime.Core.Init();
      base.Init(agent);

      if (reflectAgent)
      {         
         ReflectForwards(agent);
      }
   }

   /// <summary>
   /// Same as the two-argument form with reflection turned on.
   /// </summary>
   internal BTBehaviourLibraryPrehistoricT43(Behave.Runtime.IAgent agent) : this(agent, true)
   {
   }

   /// <summary>
   /// Initialises only the runtime core; base.Init is not called, so no agent is bound here.
   /// </summary>
   internal BTBehaviourLibraryPrehistoricT43() : base()
   {    
      Behave.Runtime.Core.Init();       
   }   
   
   public override Type LibraryActions
   {      
      get { return typeof(BLBehaviourLibraryPrehistoric.ActionType); }
   }   

   public override bool TickActive
   {
      get { return tickActive; }  
   }   

   public override int ActiveContext
   {
      get { return (int)this.activeContext; }  
      set { activeContext = (BLBehaviourLibraryPrehistoric.ContextType)value; }
   }      
   
   public override float Frequency
   {
      get { return 3; }  
   }   
   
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
      // Writing the action also overwrites lastTicked, so after a decorator tick LastTicked holds
      // the decorator id until the next action is written.
      set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }
   }

   public override int LastTickedDecorator      
   {      
      get { return (int)lastTickedDecorator; }
      set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
   }    
      
   public override float LastTickTime
   {
      get { return lastTickTime; }  
   }            

   public override string Name
   {
      get{ return "PHENIX/PhenixWander"; }
   }

   public override string ToString() 
   {
      return Name;
   }   

   public override int ActiveComponent
   {
      get { return this.activeComponent; }  
   }      

   public override bool TickInit
   {
      get { return this.init; }  
   }      

   public override Behave.Runtime.Tree ActiveReferenceTree
   {
      get { return this.activeReferenceTree; }  
   }      
            
   /// <summary>
   /// Fixed value reported to the runtime; nothing in this class reads it.
   /// </summary>
   public override int DataSize
   {
      get { return 96; }  
   }      
   
   public override bool DebugAvailable
   {
      get { return false; }  
   }      
      
   public override byte[] AssetData
   {
      get { return null; }  
   } 
   
   /// <summary>
   /// Always reports true; the setter ignores the value.
   /// </summary>
   public override bool Plugged 
   {         
      get { return true; }  
      set  { }
   }   

   /// <summary>
   /// Also clears activeReferenceTree, so ActiveReferenceTree reads null once any node of this tree
   /// has been entered.
   /// </summary>
   private void SetActiveComponent(int id)
   {          
      activeComponent = id;
		activeReferenceTree = null;
   }
      
   public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
   {      
      // Agent and data are exposed through ActiveAgent and ActiveData only for the length of
      // Tick0, and are nulled right afterwards.
      tickActive = true;  
      activeAgent = agent;
      activeData = data;
      lastTickTime = Behave.Runtime.Resources.Time;
      
      Behave.Runtime.BehaveResult result = Tick0(sender);

      activeData = null;
      activeAgent = null;
      tickActive = false;
      
      // A Reset requested during the walk was deferred; it runs here once tickActive is false,
      // using this call's agent, sender and data.
      if (resetRequest)
      {
         Reset(agent, sender, data);
      }
      
      return result;
   }

   /// <summary>
   /// Walks Reset0 down the tree, which only touches nodes whose rst flag is set, then clears the
   /// last-ticked and context values; called while tickActive is true it only sets resetRequest.
   /// </summary>
   public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
   {      
      if (tickActive)
      {
        resetRequest = true; // Reset request while tick active will wait until next available time
        return;
      }
      
      resetRequest = false;
      activeAgent = agent;
      activeData = data;              
      Reset0(sender);
      activeData = null;
      activeAgent = null;      
      lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
   }
         
   /// <summary>
   /// Dispatches a leaf id to its forwards. On a fresh start (init true) the init forward runs
   /// first; if it returns Running that is the result, otherwise the same call goes on to the tick
   /// forward, whose result replaces the init forward's Success or Failure. With no tick forward
   /// bound, the agent's own Tick decides. Example: id 22 with init true, AIFWait returning Success
   /// and ATFWait returning Running gives Running.
   /// </summary>
   public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
   {  
      Behave.Runtime.BehaveResult result = BehaveResult.Success;
      
      activeID = id;
      this.init = init;
      this.activeStringParameter = stringParameter;
      this.activeFloatParameter = floatParameter;
            
      switch( id )
      {      
         // `!=` binds tighter than `&`, and `&` tighter than `&&`, so the test reads (init and
         // AIFStop is set), and only then, short-circuited by &&, calls AIFStop.
         case 20: if (init & AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender);  break;
         case 19: if (init & AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender);  break;
         case 22: if (init & AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender);  break;
         case 8: if (init & AIFEnableBreath != null && AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (ATFEnableBreath != null) result = ATFEnableBreath(sender); else result = sender.ActiveAgent.Tick(sender);  break;
         case 23: if (init & AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender);  break;
         case 25: if (init & DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Running) result = BehaveResult.Running; else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender);  break;

         // Unknown ids log an error and fail instead of reaching the agent.
         default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = BehaveResult.Failure;                    
            break;
      }
      
      // Per-call values are cleared so they can be read only during the dispatch; the init field
      // is kept.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;   
      return result;  
   }  
   
   /// <summary>
   /// A bound reset forward handles the id on its own and returns early; otherwise the agent's
   /// Reset is called, and that includes ids with no case here.
   /// </summary>
   public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      this.activeStringParameter = stringParameter;
      this.activeFloatParameter = floatParameter;
      
      switch( id )
      {     
         case 20: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break; 
         case 19: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break; 
         case 22: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break; 
         case 8: if (ARFEnableBreath != null) { ARFEnableBreath(sender); activeID = -1; return; } break; 
         case 23: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break; 
         case 25: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break; 

      }            
      
      sender.ActiveAgent.Reset(sender);
      activeID = -1;              
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;   
   }      
      
   /// <summary>
   /// Stores the init forward for a leaf id and returns true; an id with no leaf returns false and
   /// stores nothing. The tick and reset setters below use the same id mapping.
   /// </summary>
   public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
   {   
      switch( id )
      {     	
         case 20: AIFStop = init; break;
         case 19: AIFStartAnimation = init; break;
         case 22: AIFWait = init; break;
         case 8: AIFEnableBreath = init; break;
         case 23: AIFWalkRandomDir = init; break;
         case 25: DIFDuration = init; break;

         default:
         {
            return false;
         }
      }

      return true;
   }  
   
   public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
   {    
      switch( id )
      {     
         case 20: ATFStop = tick; break;
         case 19: ATFStartAnimation = tick; break;
         case 22: ATFWait = tick; break;
         case 8: ATFEnableBreath = tick; break;
         case 23: ATFWalkRandomDir = tick; break;
         case 25: DTFDuration = tick; break;

         default:
         {
            return false;
         }
      }
      
      return true;
   }     
   
   public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
   {    
      switch( id )
      {     
         case 20: ARFStop = reset; break;
         case 19: ARFStartAnimation = reset; break;
         case 22: ARFWait = reset; break;
         case 8: ARFEnableBreath = reset; break;
         case 23: ARFWalkRandomDir = reset; break;
         case 25: DRFDuration = reset; break;

         default:
         {
            return false;
         }
      }
      
      return true;
   }   
      
   /// <summary>
   /// Passes each leaf id, paired with its name, to the base class's ReflectForwards; a null target
   /// binds nothing.
   /// </summary>
   public override void ReflectForwards(object target)
   {      
      if (target != null)
      {
         base.ReflectForwards(target, 20, "StopAction");
         base.ReflectForwards(target, 19, "StartAnimationAction");
         base.ReflectForwards(target, 22, "WaitAction");
         base.ReflectForwards(target, 8, "EnableBreathAction");
         base.ReflectForwards(target, 23, "WalkRandomDirAction");
         base.ReflectForwards(target, 25, "DurationDecorator");

      }     
   }      
            
   /// <summary>
   /// Passes every one of the eighteen forward fields by ref to Resources.ClearDelegate, together
   /// with the target.
   /// </summary>
   public override void ResetForwards(object target)
   {
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStop, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStop, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStop, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFStartAnimation, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWait, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWait, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWait, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFEnableBreath, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFEnableBreath, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFEnableBreath, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.AIFWalkRandomDir, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.ATFWalkRandomDir, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.ARFWalkRandomDir, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DIFDuration, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.TickForward>(ref this.DTFDuration, target);
      Behave.Runtime.Resources.ClearDelegate<Behave.Runtime.ResetForward>(ref this.DRFDuration, target);

   }         

   /// <summary>
   /// Root priority selector. It asks the agent for the top priority only on a fresh start; the
   /// chosen branch is kept in idx0 while it runs, so later ticks continue it without asking again.
   /// Any result other than PriorityOutput2 or PriorityOutput3 fails at once.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
   {
      this.rst0 = true;
      this.SetActiveComponent(0);
        
      if (init0)
      {     
         switch ((BLBehaviourLibraryPrehistoric.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {1,2,0,1,2,0,1,2}))
         {
            // idx0 stores the child's node id, 8 or 12, not a position; the switch below
            // dispatches on that id.
            case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2: idx0 = 8; break;
            case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3: idx0 = 12; break;
            default:
               return BehaveResult.Failure;
         }
      }

      Behave.Runtime.BehaveResult result0 = BehaveResult.Failure;
      switch(idx0)      
      {         
         case 8:
            result0 = this.Tick8(sender);           
            break;         
         case 12:
            result0 = this.Tick12(sender);           
            break;         
      }   
        
      // A finished branch resets the root so the next tick selects again; Running keeps init0
      // false so the choice sticks.
      switch(result0)
      {
         case Behave.Runtime.BehaveResult.Failure: this.Reset0(sender); return BehaveResult.Failure;
         case Behave.Runtime.BehaveResult.Success: this.Reset0(sender); return BehaveResult.Success;
         case Behave.Runtime.BehaveResult.Running: 
            init0 = false;
            return Behave.Runtime.BehaveResult.Running;
      }
      return Behave.Runtime.BehaveResult.Failure;  
   }   

   /// <summary>
   /// Does nothing unless Tick0 ran since the last reset; otherwise restores init0 and idx0 and
   /// cascades into both branches, each of which checks its own rst flag.
   /// </summary>
   private void Reset0(Behave.Runtime.Tree sender)
   {
      if (!rst0)
      {                    
         return;
      }

      init0 = true;
      this.idx0 = 0;      
      this.Reset8(sender);  
      this.Reset12(sender);  
      rst0 = false;
   }   

   /// <summary>
   /// Sequence of Stop, StartAnimation with "Fly", then Wait with 1.5. idx8 holds the child to
   /// tick; a child's Success advances it, and a Failure resets the sequence and fails it.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
   {
      this.rst8 = true;
      this.SetActiveComponent(8);
      Behave.Runtime.BehaveResult result8;
           
      switch (this.idx8)
      {         
         case 0: result8 = Tick9(sender); break;
         case 1: result8 = Tick10(sender); break;
         case 2: result8 = Tick11(sender); break;

         // An idx8 outside 0 to 2 treats the sequence as complete.
         default:
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
      }

      switch (result8)
      {
         case Behave.Runtime.BehaveResult.Success:
         {  
            // Only the success of child 1 ticks the next child in the same call; after child 0 the
            // sequence returns Running. Example: on tick one Stop succeeds, idx8 becomes 1, idx8 -
            // 1 is 0, so Running; on tick two StartAnimation succeeds, idx8 becomes 2, idx8 - 1 is
            // 1, so Tick8 recurses and Wait runs at once.
            this.idx8++;
            if (idx8 >= 3) 
            {
               // Past the last child: reset so idx8 is 0 again and report Success.
               this.Reset8(sender);
               return Behave.Runtime.BehaveResult.Success;
            }
            else switch (this.idx8 - 1)
               {               
                  case 1: return this.Tick8(sender); 
               }

            return Behave.Runtime.BehaveResult.Running;
         }

         case Behave.Runtime.BehaveResult.Failure:
         {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
         }

         case Behave.Runtime.BehaveResult.Running:
            return Behave.Runtime.BehaveResult.Running;
      }
      return Behave.Runtime.BehaveResult.Running;  

   }   

   /// <summary>
   /// Restores idx8 and resets all three children; a child that has not run since its last reset
   /// skips itself through its own rst flag.
   /// </summary>
   private void Reset8(Behave.Runtime.Tree sender)
   {
      if (!rst8)
      {                    
         return;
      }
      
      this.idx8 = 0;
      this.Reset9(sender);
      this.Reset10(sender);
      this.Reset11(sender);
      rst8 = false;
   }   

   /// <summary>
   /// Leaf for id 20 with no parameters. init9 passes the fresh-start flag to TickAgent and stays
   /// false while the action returns Running, so the init forward is used only on the first tick of
   /// a run.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
   {
      this.rst9 = true;
      this.SetActiveComponent(9);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(20, init9, sender, string.Empty, 0f);
      // Written after the call, so the sender's LastTickedAction still holds the previous leaf
      // while TickAgent runs.
      sender.LastTickedAction = 20;
      init9 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         // A finished action resets the leaf, which calls ResetAgent for id 20 and makes the next
         // tick a fresh start again.
         this.Reset9(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset9(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   /// <summary>
   /// Only a leaf ticked since its last reset passes the reset on through ResetAgent, using the
   /// same parameters as its tick.
   /// </summary>
   private void Reset9(Behave.Runtime.Tree sender)
   {
      if (!rst9)
      {                    
         return;
      }
      
      init9 = true;               
      sender.ResetAgent(20, sender, string.Empty, 0f);
      rst9 = false;
   }   

   /// <summary>
   /// Same leaf pattern as Tick9, for id 19 with string parameter "Fly".
   /// </summary>
   private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
   {
      this.rst10 = true;
      this.SetActiveComponent(10);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(19, init10, sender, "Fly", 0f);
      sender.LastTickedAction = 19;
      init10 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         this.Reset10(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset10(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   private void Reset10(Behave.Runtime.Tree sender)
   {
      if (!rst10)
      {                    
         return;
      }
      
      init10 = true;               
      sender.ResetAgent(19, sender, "Fly", 0f);
      rst10 = false;
   }   

   /// <summary>
   /// Same leaf pattern for id 22 with float parameter 1.5, the last child of the first branch.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
   {
      this.rst11 = true;
      this.SetActiveComponent(11);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(22, init11, sender, string.Empty, 1.5f);
      sender.LastTickedAction = 22;
      init11 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         this.Reset11(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset11(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   private void Reset11(Behave.Runtime.Tree sender)
   {
      if (!rst11)
      {                    
         return;
      }
      
      init11 = true;               
      sender.ResetAgent(22, sender, string.Empty, 1.5f);
      rst11 = false;
   }   

   /// <summary>
   /// Second branch, with the same sequence logic as Tick8: Stop, StartAnimation "Fly", then the
   /// Duration decorator. The success of child 1 likewise runs the decorator in the same tick.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
   {
      this.rst12 = true;
      this.SetActiveComponent(12);
      Behave.Runtime.BehaveResult result12;
           
      switch (this.idx12)
      {         
         case 0: result12 = Tick13(sender); break;
         case 1: result12 = Tick14(sender); break;
         case 2: result12 = Tick15(sender); break;

         default:
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
      }

      switch (result12)
      {
         case Behave.Runtime.BehaveResult.Success:
         {  
            this.idx12++;
            if (idx12 >= 3) 
            {
               this.Reset12(sender);
               return Behave.Runtime.BehaveResult.Success;
            }
            else switch (this.idx12 - 1)
               {               
                  case 1: return this.Tick12(sender); 
               }

            return Behave.Runtime.BehaveResult.Running;
         }

         case Behave.Runtime.BehaveResult.Failure:
         {
            this.Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
         }

         case Behave.Runtime.BehaveResult.Running:
            return Behave.Runtime.BehaveResult.Running;
      }
      return Behave.Runtime.BehaveResult.Running;  

   }   

   /// <summary>
   /// Mirrors Reset8 for the second branch's three children.
   /// </summary>
   private void Reset12(Behave.Runtime.Tree sender)
   {
      if (!rst12)
      {                    
         return;
      }
      
      this.idx12 = 0;
      this.Reset13(sender);
      this.Reset14(sender);
      this.Reset15(sender);
      rst12 = false;
   }   

   /// <summary>
   /// Same as Tick9 for id 20, but with its own init13 and rst13, so the two Stop leaves keep
   /// separate state.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
   {
      this.rst13 = true;
      this.SetActiveComponent(13);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(20, init13, sender, string.Empty, 0f);
      sender.LastTickedAction = 20;
      init13 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         this.Reset13(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset13(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   private void Reset13(Behave.Runtime.Tree sender)
   {
      if (!rst13)
      {                    
         return;
      }
      
      init13 = true;               
      sender.ResetAgent(20, sender, string.Empty, 0f);
      rst13 = false;
   }   

   /// <summary>
   /// Same as Tick10 for id 19 with "Fly", with its state kept apart from Tick10.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
   {
      this.rst14 = true;
      this.SetActiveComponent(14);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(19, init14, sender, "Fly", 0f);
      sender.LastTickedAction = 19;
      init14 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         this.Reset14(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset14(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   private void Reset14(Behave.Runtime.Tree sender)
   {
      if (!rst14)
      {                    
         return;
      }
      
      init14 = true;               
      sender.ResetAgent(19, sender, "Fly", 0f);
      rst14 = false;
   }   

   /// <summary>
   /// Decorator id 25 with float 2, wrapping the WalkRandomDir leaf. The decorator's own result
   /// picks the case: Success ticks the child once and ends with its result, Failure ends the node
   /// without ticking the child, and Running ticks the child but keeps the node Running.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
   {
      this.rst15 = true;
      this.SetActiveComponent(15);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(25, init15, sender, string.Empty, 2f);
      // Unlike the leaves, this writes LastTickedDecorator, and init15 is cleared only on the
      // paths below where this node returns Running.
      sender.LastTickedDecorator = 25;
      
      switch (__result)
      {
         case Behave.Runtime.BehaveResult.Success:
            switch (Tick16(sender))
            {
               case Behave.Runtime.BehaveResult.Success:
                  Reset15(sender);
                  return Behave.Runtime.BehaveResult.Success;
               case Behave.Runtime.BehaveResult.Failure:
                  Reset15(sender);
                  return Behave.Runtime.BehaveResult.Failure;
               default:
                  init15 = false;
                  return Behave.Runtime.BehaveResult.Running;
            }
         // Decorator Failure resets the node and reports Success upward, so the sequence in Tick12
         // counts it as a completed child.
         case Behave.Runtime.BehaveResult.Failure:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
         default:
         {
            // While the decorator runs, a child that finishes is reset at once so it starts fresh
            // on the next tick; the decorator itself is not reset. Example: decorator Running,
            // walk returns Success, Reset16 sets init16 true, and this node still returns Running.
            Behave.Runtime.BehaveResult childResult = Tick16(sender);
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
               Reset16(sender);
            }               
            init15 = false;
            return Behave.Runtime.BehaveResult.Running;
         }
      }
   }   

   /// <summary>
   /// Resets the decorator through ResetAgent with its tick parameters, then resets its child.
   /// </summary>
   private void Reset15(Behave.Runtime.Tree sender)
   {
      if (!rst15)
      {                    
         return;
      }
      
      init15 = true;               
      sender.ResetAgent(25, sender, string.Empty, 2f);
      this.Reset16(sender);            
      rst15 = false;
   }   

   /// <summary>
   /// Leaf for id 23 with float 0.5, ticked only from Tick15.
   /// </summary>
   private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
   {
      this.rst16 = true;
      this.SetActiveComponent(16);
      Behave.Runtime.BehaveResult __result = sender.TickAgent(23, init16, sender, string.Empty, 0.5f);
      sender.LastTickedAction = 23;
      init16 = !(__result == Behave.Runtime.BehaveResult.Running);
      
      if (__result == Behave.Runtime.BehaveResult.Success)
      {         
         this.Reset16(sender);
         return Behave.Runtime.BehaveResult.Success;
      }
      else if (__result == Behave.Runtime.BehaveResult.Failure)
      {
         this.Reset16(sender);
         return Behave.Runtime.BehaveResult.Failure;
      }
      return Behave.Runtime.BehaveResult.Running;  
   }   

   /// <summary>
   /// Passes the reset to ResetAgent for id 23 only if the walk leaf ran since its last reset.
   /// </summary>
   private void Reset16(Behave.Runtime.Tree sender)
   {
      if (!rst16)
      {                    
         return;
      }
      
      init16 = true;               
      sender.ResetAgent(23, sender, string.Empty, 0.5f);
      rst16 = false;
   }   
}
