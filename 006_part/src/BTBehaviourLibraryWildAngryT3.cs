/*
 * Runs a fixed death sequence as a behaviour tree. Tick drives Tick0, a sequence that steps
 * through seven children, one child per call. Each leaf routes an action id through the sender's
 * TickAgent, and the third child picks one of two animation variants by priority. TickAgent and
 * ResetAgent send each id to delegates set by the Set*Forward methods or ReflectForwards, and fall
 * back to the agent's own Tick and Reset. Node state in the idx, init and rst fields persists
 * between calls, so a Running node resumes, and a Reset asked for mid-tick waits until Tick ends.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Death: Stop, DieEffect, a death animation, NotifyDeath, AdjustExperience, Wait 5, Destroy.
/// </summary>
public class BTBehaviourLibraryWildAngryT3 : Behave.Runtime.Tree
{
	/// <summary>
	/// Core.Init runs before base.Init. When reflectAgent is true, the agent is passed to
	/// ReflectForwards so its handlers for the seven action ids can be bound before the first Tick.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if(reflectAgent == true) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Defaults reflectAgent to true, so forwards are reflected from the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Skips base.Init and reflection, so delegates must later come from the Set*Forward methods or
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3()
	{
		Core.Init();
	}

	#region private variables
		/// <summary>
		/// Index of the node currently executing, set by SetActiveComponent. It is -1 until the
		/// first tick.
		/// </summary>
		private int activeComponent = -1;
		/// <summary>
		/// Action id being dispatched by TickAgent or ResetAgent, or -1 when none is.
		/// </summary>
		private int activeID = -1;
		private string activeStringParameter = string.Empty;
		private float activeFloatParameter = 0.0f;
		private Behave.Runtime.IAgent activeAgent;
		private object activeData;
		private Behave.Runtime.Tree activeReferenceTree;
		/// <summary>
		/// Taken from Resources.Time at the start of each Tick.
		/// </summary>
		private float lastTickTime;
		private int lastTicked;
		private bool tickActive;
		/// <summary>
		/// Set when Reset is called while tickActive is true. Tick honours it only after its own
		/// state has been cleared.
		/// </summary>
		private bool resetRequest;
		/// <summary>
		/// Init flag of the current TickAgent call, exposed to handlers as TickInit.
		/// </summary>
		private bool init;
		private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		/// <summary>
		/// Each action has three delegates: AIF runs on the first tick of a node run, ATF on every
		/// tick, and ARF on reset. Any that is null falls back to the agent.
		/// </summary>
		private Behave.Runtime.TickForward AIFStop;
		private Behave.Runtime.TickForward ATFStop;
		private Behave.Runtime.ResetForward ARFStop;
		private Behave.Runtime.TickForward AIFDieEffect;
		private Behave.Runtime.TickForward ATFDieEffect;
		private Behave.Runtime.ResetForward ARFDieEffect;
		private Behave.Runtime.TickForward AIFStartAnimation;
		private Behave.Runtime.TickForward ATFStartAnimation;
		private Behave.Runtime.ResetForward ARFStartAnimation;
		private Behave.Runtime.TickForward AIFNotifyDeath;
		private Behave.Runtime.TickForward ATFNotifyDeath;
		private Behave.Runtime.ResetForward ARFNotifyDeath;
		private Behave.Runtime.TickForward AIFAdjustExperience;
		private Behave.Runtime.TickForward ATFAdjustExperience;
		private Behave.Runtime.ResetForward ARFAdjustExperience;
		private Behave.Runtime.TickForward AIFWait;
		private Behave.Runtime.TickForward ATFWait;
		private Behave.Runtime.ResetForward ARFWait;
		private Behave.Runtime.TickForward AIFDestroy;
		private Behave.Runtime.TickForward ATFDestroy;
		private Behave.Runtime.ResetForward ARFDestroy;
		/// <summary>
		/// Per-node first-tick flags. While a flag is true, the next tick of its node starts a new
		/// run, passed on as init to TickAgent or, for init3, making the selector choose again. A
		/// flag is cleared while its node returns Running and restored on completion or reset.
		/// </summary>
		private bool init1 = true;
		private bool init2 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;
		private bool init6 = true;
		private bool init7 = true;
		private bool init8 = true;
		private bool init9 = true;
	#endregion

	#region public overrides

	#region properties
		public override System.Type LibraryActions
		{
			get { return typeof(BLBehaviourLibraryWildAngry.ActionType); }
		}
		public override bool TickActive { get { return tickActive; } }
		/// <summary>
		/// Stored as the library's context enum but exposed as an int, so any int is cast without
		/// checking.
		/// </summary>
		public override int ActiveContext { get { return (int)activeContext; } set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
		public override float Frequency { get { return 3.0f; } }
		public override int ActiveID { get { return activeID; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTicked { get { return lastTicked; } }
		/// <summary>
		/// Setting either last-ticked property also updates lastTicked, so LastTicked reports
		/// whichever of action or decorator was set most recently.
		/// </summary>
		public override int LastTickedAction { get { return (int)lastTickedAction; } set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { get { return (int)lastTickedDecorator; } set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
		public override float LastTickTime { get { return lastTickTime; } }
		public override string Name { get { return "WILD/BearDeath"; } }
		public override string ToString() { return Name; }

		public override int ActiveComponent { get { return activeComponent; } }
		public override bool TickInit { get { return init; } }
		public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

		public override int DataSize { get { return 86; } }
		public override bool DebugAvailable
		{
			get { return false; }
		}
		public override byte[] AssetData
		{
			get { return null; }
		}
		/// <summary>
		/// Always reports true and ignores assignments.
		/// </summary>
		public override bool Plugged
		{
			get { return true; }
			set {}
		}
	#endregion

	#region functions
		/// <summary>
		/// Each node change also drops the reference tree, as no node here refers to another tree.
		/// </summary>
		private void SetActiveComponent(int id)
		{
			activeComponent = id;
			activeReferenceTree = null;
		}

		/// <summary>
		/// Agent and data are held only for the duration of Tick0, so handlers can read ActiveAgent
		/// and ActiveData, and both are nulled afterwards. A reset requested mid-tick runs here,
		/// after tickActive is cleared; otherwise Reset would only record the request again.
		/// </summary>
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
		{
			tickActive = true;
			activeAgent = agent;
			activeData = data;
			lastTickTime = Behave.Runtime.Resources.Time;
			Behave.Runtime.BehaveResult result = Tick0(sender);
			activeData = null;
			activeAgent = null;
			tickActive = false;
			if(resetRequest == true) Reset(agent, sender, data);
			return result;
		}

		/// <summary>
		/// A call made during a tick is only recorded and returns at once, so node state is not
		/// cleared underneath a running handler.
		/// </summary>
		public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
			// Last-ticked info and the context go back to Unknown only after every node has been
			// reset.
			lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		}

		/// <summary>
		/// Sets the active id, init flag and parameters so the called handler can read them through
		/// the properties, then dispatches on the action id.
		/// </summary>
		public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
			activeID = id;
			this.init = init;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				// Example for id 11 on a first tick: if AIFStop exists and returns Failure, the
				// action fails without ticking. Otherwise, in the same call, ATFStop's result is
				// used, or, if it is null, the result of the sender's agent Tick. On later ticks,
				// init is false and AIFStop is skipped.
				case 11: if(init == true && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 4: if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 10: if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 6: if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 1: if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFAdjustExperience != null) result = ATFAdjustExperience(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 13: if(init == true && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender); break;
				case 3: if(init == true && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure; else if(ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender); break;
				// An id not used by this tree is logged and treated as Failure.
				default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
			}
			// Cleared so the properties report no active action between calls.
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
			return result;
		}

		/// <summary>
		/// A reset forward, if set, replaces the agent's Reset for that id and returns at once.
		/// Otherwise the sender's agent is reset with the parameters exposed through the
		/// properties.
		/// </summary>
		public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
		{
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
				case 11: if(ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
				case 4: if(ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
				case 10: if(ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
				case 6: if(ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
				case 1: if(ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; } break;
				case 13: if(ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
				case 3: if(ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0.0f;
		}

		/// <summary>
		/// Returns false for ids this tree does not use, so callers can tell whether the delegate
		/// was bound. Passing null removes the init step for that action.
		/// </summary>
		public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
		{
			switch(id)
			{
				case 11: AIFStop = init; break;
				case 4: AIFDieEffect = init; break;
				case 10: AIFStartAnimation = init; break;
				case 6: AIFNotifyDeath = init; break;
				case 1: AIFAdjustExperience = init; break;
				case 13: AIFWait = init; break;
				case 3: AIFDestroy = init; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id mapping as SetInitForward. A null tick forward makes TickAgent fall back to the
		/// agent's Tick.
		/// </summary>
		public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
		{
			switch(id)
			{
				case 11: ATFStop = tick; break;
				case 4: ATFDieEffect = tick; break;
				case 10: ATFStartAnimation = tick; break;
				case 6: ATFNotifyDeath = tick; break;
				case 1: ATFAdjustExperience = tick; break;
				case 13: ATFWait = tick; break;
				case 3: ATFDestroy = tick; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same id mapping. A null reset forward makes ResetAgent fall back to the agent's Reset.
		/// </summary>
		public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
		{
			switch(id)
			{
				case 11: ARFStop = reset; break;
				case 4: ARFDieEffect = reset; break;
				case 10: ARFStartAnimation = reset; break;
				case 6: ARFNotifyDeath = reset; break;
				case 1: ARFAdjustExperience = reset; break;
				case 13: ARFWait = reset; break;
				case 3: ARFDestroy = reset; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// A null target is ignored. Each action id is paired with a handler name and passed to the
		/// three-argument ReflectForwards overload.
		/// </summary>
		public override void ReflectForwards(object target)
		{
			if(target == null) return;
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 6, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 3, "DestroyAction");
		}

		/// <summary>
		/// Hands each of the 21 forward fields by reference, together with target, to
		/// Resources.ClearDelegate.
		/// </summary>
		public override void ResetForwards(object target)
		{
			Behave.Runtime.Resources.ClearDelegate(ref AIFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStop, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDieEffect, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFNotifyDeath, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFAdjustExperience, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFWait, target);
			Behave.Runtime.Resources.ClearDelegate(ref AIFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ATFDestroy, target);
			Behave.Runtime.Resources.ClearDelegate(ref ARFDestroy, target);
		}
	#endregion

	#endregion

	/// <summary>
	/// Position in the root sequence, 0 to 6 for the seven children. It survives between ticks so a
	/// Running child is resumed rather than restarted.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag marks that its node has been ticked since its last reset. The matching Reset
	/// method does nothing while the flag is false, so a leaf that never ran gets no ResetAgent
	/// call.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	/// <summary>
	/// The selector's chosen child, 4 or 5, and 0 when nothing has been chosen.
	/// </summary>
	private int idx3;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	/// <summary>
	/// Root sequence that ticks only the current child on each call. Example: Stop succeeds on the
	/// first tick, idx0 goes from 0 to 1 and Running is returned, so DieEffect runs on the next
	/// tick. When Destroy succeeds, idx0 reaches 7, everything resets and Success is returned.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult _result0;
		switch(idx0)
		{
			case 0: _result0 = Tick1(sender); break;
			case 1: _result0 = Tick2(sender); break;
			case 2: _result0 = Tick3(sender); break;
			case 3: _result0 = Tick6(sender); break;
			case 4: _result0 = Tick7(sender); break;
			case 5: _result0 = Tick8(sender); break;
			case 6: _result0 = Tick9(sender); break;
			// An idx0 outside 0 to 6 resets the sequence and reports Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(_result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 7)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				else return Behave.Runtime.BehaveResult.Running;
			// Any child Failure resets the whole sequence, so the next tick starts again at Stop.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			// A Running child keeps idx0 unchanged for the next tick.
			default: 
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets every child, including both animation leaves through Reset3. Clearing rst0 keeps
	/// repeated calls from reaching the agent again.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0)
		{
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
			Reset6(sender);
			Reset7(sender);
			Reset8(sender);
			Reset9(sender);
			rst0 = false;
		}
	}

	/// <summary>
	/// Leaf for action 11 with no parameters. It dispatches through sender.TickAgent with init1, so
	/// the first call of a run is marked as init, then records the action on the sender. On Success
	/// or Failure it resets itself, which calls ResetAgent for id 11 before returning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult _result1 = sender.TickAgent(11, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 11;
		// Running leaves init1 false, so the next tick continues the same run instead of starting
		// a new one.
		init1 = _result1 != Behave.Runtime.BehaveResult.Running;
		if(_result1 == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result1 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Restores init1 and resets action 11 through the sender, but only if the leaf ran since its
	/// last reset.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1)
		{
			init1 = true;
			sender.ResetAgent(11, sender, string.Empty, 0.0f);
			rst1 = false;
		}
	}

	/// <summary>
	/// Same leaf pattern as Tick1, for action 4 with no parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult _result2 = sender.TickAgent(4, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 4;
		init2 = _result2 != Behave.Runtime.BehaveResult.Running;
		if(_result2 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result2 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 4 only if Tick2 ran since the last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2)
		{
			init2 = true;
			sender.ResetAgent(4, sender, string.Empty, 0.0f);
			rst2 = false;
		}
	}

	/// <summary>
	/// Priority selector choosing between two animation leaves. On its first tick it asks the
	/// sender's agent through SelectTopPriority, passing the array as given. PriorityOutput1 picks
	/// Tick4 and PriorityOutput2 picks Tick5, while any other answer fails at once without Reset3,
	/// so rst3 stays set until a parent reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if(init3)
		{
			switch((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
			{
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1: idx3 = 4; break;
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2: idx3 = 5; break;
				case BLBehaviourLibraryWildAngry.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
				default: return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// If idx3 matches neither child, the result stays Failure.
		Behave.Runtime.BehaveResult _result3 = Behave.Runtime.BehaveResult.Failure;
		switch(idx3)
		{
			case 4: _result3 = Tick4(sender); break;
			case 5: _result3 = Tick5(sender); break;
		}
		switch(_result3)
		{
			case Behave.Runtime.BehaveResult.Success: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
			// Running keeps the choice: with init3 false, SelectTopPriority is skipped on the next
			// tick and the same leaf is resumed.
			default: init3 = false; return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears the choice and resets both animation leaves, each of which reaches the agent only if
	/// it was ticked.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(rst3)
		{
			init3 = true;
			idx3 = 0;
			Reset4(sender);
			Reset5(sender);
			rst3 = false;
		}
	}

	/// <summary>
	/// Leaf for action 10 with string parameter "death1". Tick5 differs only in passing "death2"
	/// and in using its own init and rst flags.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult _result4 = sender.TickAgent(10, init4, sender, "death1", 0.0f);
		sender.LastTickedAction = 10;
		init4 = _result4 != Behave.Runtime.BehaveResult.Running;
		if(_result4 == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result4 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4)
		{
			init4 = true;
			// The reset carries the same "death1" parameter as the tick.
			sender.ResetAgent(10, sender, "death1", 0.0f);
			rst4 = false;
		}
	}

	/// <summary>
	/// The "death2" variant of action 10, chosen when the selector gets PriorityOutput2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult _result5 = sender.TickAgent(10, init5, sender, "death2", 0.0f);
		sender.LastTickedAction = 10;
		init5 = _result5 != Behave.Runtime.BehaveResult.Running;
		if(_result5 == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result5 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5)
		{
			init5 = true;
			sender.ResetAgent(10, sender, "death2", 0.0f);
			rst5 = false;
		}
	}

	/// <summary>
	/// Leaf for action 6 with no parameters, run once the chosen animation leaf has succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult _result6 = sender.TickAgent(6, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 6;
		init6 = _result6 != Behave.Runtime.BehaveResult.Running;
		if(_result6 == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result6 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6)
		{
			init6 = true;
			sender.ResetAgent(6, sender, string.Empty, 0.0f);
			rst6 = false;
		}
	}

	/// <summary>
	/// Leaf for action 1 with no parameters, following action 6 in the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult _result7 = sender.TickAgent(1, init7, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 1;
		init7 = _result7 != Behave.Runtime.BehaveResult.Running;
		if(_result7 == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result7 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7)
		{
			init7 = true;
			sender.ResetAgent(1, sender, string.Empty, 0.0f);
			rst7 = false;
		}
	}

	/// <summary>
	/// Leaf for action 13 with float parameter 5.0, which the handler reads through
	/// ActiveFloatParameter. The sequence stays on this leaf for as long as the handler reports
	/// Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult _result8 = sender.TickAgent(13, init8, sender, string.Empty, 5.0f);
		sender.LastTickedAction = 13;
		init8 = _result8 != Behave.Runtime.BehaveResult.Running;
		if(_result8 == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result8 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8)
		{
			init8 = true;
			// The reset carries the same 5.0 parameter as the tick.
			sender.ResetAgent(13, sender, string.Empty, 5.0f);
			rst8 = false;
		}
	}

	/// <summary>
	/// Last child of the root sequence, action 3. Its Success brings idx0 to 7 and completes the
	/// tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult _result9 = sender.TickAgent(3, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 3;
		init9 = _result9 != Behave.Runtime.BehaveResult.Running;
		if(_result9 == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(_result9 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 3 only if Tick9 ran since the last reset.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(rst9)
		{
			init9 = true;
			sender.ResetAgent(3, sender, string.Empty, 0.0f);
			rst9 = false;
		}
	}
}
