// The agent base of the tree libraries: BehaviourController extends it. Each action and decorator of the six libraries has a virtual
// Init/Tick/Reset here; one that nothing overrides does what the tree does when an agent lacks the handler: Init passes, Tick and Reset
// fall to the agent's own Tick (Success: the node lets the sequence advance) and Reset.
using Behave.Runtime;
using UnityEngine;

/// <summary>
/// The component is itself the IAgent a tree is built with. Every handler is virtual, so a subclass
/// overrides only the nodes it gives real behaviour to and keeps the fallbacks for the rest.
/// Because the class adds no fields, a node handler's state lives in whatever the subclass stores.
/// </summary>
public class BABehaviourLibrary_BehaviourImpl : MonoBehaviour, IAgent
{
    /// <summary>
    /// This is the result of every Tick handler that is not overridden, and nothing here reads the
    /// agent's state, so each such node gets the same Success on every tick. The handlers call Tick
    /// virtually, so an override of this one method changes every handler the subclass has not
    /// overridden itself. For example, returning Running here makes TickWaitAction and
    /// TickDurationDecorator return Running too, while a subclass that overrides TickWaitAction
    /// keeps its own result.
    /// </summary>
    public virtual BehaveResult Tick(Tree sender) { return BehaveResult.Success; }
    /// <summary>
    /// The body is empty, so a reset that reaches it changes nothing. An override runs once for
    /// each reset of any node whose Reset handler is not overridden, so it must not assume which
    /// node it is cleaning up after, unless it checks the sender.
    /// </summary>
    public virtual void Reset(Tree sender) { }
    // The first of the outputs the priority node offers.
    public virtual int SelectTopPriority(Tree sender, params int[] IDs) { return IDs[0]; }

    /// <summary>
    /// The Init handlers return Success directly instead of calling Tick. An override of Tick
    /// therefore never changes how a node starts. Setup for AdjustExperienceAction belongs in an
    /// override of this Init, and the per-tick work belongs in the Tick below it.
    /// </summary>
    public virtual BehaveResult InitAdjustExperienceAction(Tree sender) { return BehaveResult.Success; }
    /// <summary>
    /// The sender tree is handed on unchanged, so a shared Tick override can still tell which tree
    /// is ticking when several trees use the same agent.
    /// </summary>
    public virtual BehaveResult TickAdjustExperienceAction(Tree sender) { return Tick(sender); }
    /// <summary>
    /// Reset returns nothing, so neither the fallback nor an override can report a failed reset
    /// back to the tree. Any state this node's Tick left behind should be cleared in an override
    /// here.
    /// </summary>
    public virtual void ResetAdjustExperienceAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitAnimateWizardAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickAnimateWizardAction(Tree sender) { return Tick(sender); }
    public virtual void ResetAnimateWizardAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// AttackAction and the three attack handlers after it (AttackMechRocketAction,
    /// AttackSnowballsAction, AttackWizardAction) are separate members with no link between them.
    /// Overriding the Init, Tick or Reset of one leaves the other three on the fallbacks.
    /// </summary>
    public virtual BehaveResult InitAttackAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickAttackAction(Tree sender) { return Tick(sender); }
    public virtual void ResetAttackAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitAttackMechRocketAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickAttackMechRocketAction(Tree sender) { return Tick(sender); }
    public virtual void ResetAttackMechRocketAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitAttackSnowballsAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickAttackSnowballsAction(Tree sender) { return Tick(sender); }
    public virtual void ResetAttackSnowballsAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitAttackWizardAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickAttackWizardAction(Tree sender) { return Tick(sender); }
    public virtual void ResetAttackWizardAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// DestroyAction, DieEffectAction and DieForMotherAction do nothing to the agent by default.
    /// With the fallbacks, each of them reports Success and leaves the GameObject in place until a
    /// subclass gives it a body.
    /// </summary>
    public virtual BehaveResult InitDestroyAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDestroyAction(Tree sender) { return Tick(sender); }
    public virtual void ResetDestroyAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitDieEffectAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDieEffectAction(Tree sender) { return Tick(sender); }
    public virtual void ResetDieEffectAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitDieForMotherAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDieForMotherAction(Tree sender) { return Tick(sender); }
    public virtual void ResetDieForMotherAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// The seek handlers for player and target are independent pairs, and so are SeekPlayerAction
    /// and SeekTargetAction further down. Overriding DragonSeekPlayerAction does not affect
    /// SeekPlayerAction.
    /// </summary>
    public virtual BehaveResult InitDragonSeekPlayerAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDragonSeekPlayerAction(Tree sender) { return Tick(sender); }
    public virtual void ResetDragonSeekPlayerAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitDragonSeekTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDragonSeekTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetDragonSeekTargetAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitEarthQuakeEffectAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickEarthQuakeEffectAction(Tree sender) { return Tick(sender); }
    public virtual void ResetEarthQuakeEffectAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitEnableBreathAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickEnableBreathAction(Tree sender) { return Tick(sender); }
    public virtual void ResetEnableBreathAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitEvadeTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickEvadeTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetEvadeTargetAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitFacePlayerAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickFacePlayerAction(Tree sender) { return Tick(sender); }
    public virtual void ResetFacePlayerAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// FlyAction, FlyRandomDirAction and FlyRandomDirHorisontalAction are three separate entry
    /// points. An override must use the member name exactly as spelled here, because the override
    /// keyword only compiles against a matching virtual member.
    /// </summary>
    public virtual BehaveResult InitFlyAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickFlyAction(Tree sender) { return Tick(sender); }
    public virtual void ResetFlyAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitFlyRandomDirAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickFlyRandomDirAction(Tree sender) { return Tick(sender); }
    public virtual void ResetFlyRandomDirAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitFlyRandomDirHorisontalAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickFlyRandomDirHorisontalAction(Tree sender) { return Tick(sender); }
    public virtual void ResetFlyRandomDirHorisontalAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// By default IsAliveAction reports Success without looking at health, so a tree that relies on
    /// it to stop for a dead agent only does so once TickIsAliveAction or Tick is overridden.
    /// </summary>
    public virtual BehaveResult InitIsAliveAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIsAliveAction(Tree sender) { return Tick(sender); }
    public virtual void ResetIsAliveAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitJumpAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickJumpAction(Tree sender) { return Tick(sender); }
    public virtual void ResetJumpAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitJumpTowardTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickJumpTowardTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetJumpTowardTargetAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitLookAtTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickLookAtTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetLookAtTargetAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// NewActionAction has the same three fallbacks as every other node and no behaviour of its own
    /// here.
    /// </summary>
    public virtual BehaveResult InitNewActionAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickNewActionAction(Tree sender) { return Tick(sender); }
    public virtual void ResetNewActionAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// NotifyDeathAction, PetExperienceAction and PetLoseExperienceAction send nothing and change
    /// no experience until overridden. Their Tick handlers just pass on whatever Tick returns.
    /// </summary>
    public virtual BehaveResult InitNotifyDeathAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickNotifyDeathAction(Tree sender) { return Tick(sender); }
    public virtual void ResetNotifyDeathAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitPetExperienceAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickPetExperienceAction(Tree sender) { return Tick(sender); }
    public virtual void ResetPetExperienceAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitPetLoseExperienceAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickPetLoseExperienceAction(Tree sender) { return Tick(sender); }
    public virtual void ResetPetLoseExperienceAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// RandomRotateAction uses no randomness by default. Its Tick result is the fallback's, and it
    /// touches no rotation.
    /// </summary>
    public virtual BehaveResult InitRandomRotateAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickRandomRotateAction(Tree sender) { return Tick(sender); }
    public virtual void ResetRandomRotateAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitSeekPlayerAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickSeekPlayerAction(Tree sender) { return Tick(sender); }
    public virtual void ResetSeekPlayerAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitSeekTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickSeekTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetSeekTargetAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitSendMessageAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickSendMessageAction(Tree sender) { return Tick(sender); }
    public virtual void ResetSendMessageAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitShivaEarthQuakeAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickShivaEarthQuakeAction(Tree sender) { return Tick(sender); }
    public virtual void ResetShivaEarthQuakeAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitSpawnChildAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickSpawnChildAction(Tree sender) { return Tick(sender); }
    public virtual void ResetSpawnChildAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitStartAnimationAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickStartAnimationAction(Tree sender) { return Tick(sender); }
    public virtual void ResetStartAnimationAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitStartAnimationOnceAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickStartAnimationOnceAction(Tree sender) { return Tick(sender); }
    public virtual void ResetStartAnimationOnceAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// C# names are case-sensitive, so InitStopAction and the InitstopAction handler below are two
    /// separate members, and the same holds for the Tick and Reset pairs. An override of one casing
    /// leaves the other on the fallback, so a subclass has to override the casing it needs, or
    /// both.
    /// </summary>
    public virtual BehaveResult InitStopAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickStopAction(Tree sender) { return Tick(sender); }
    public virtual void ResetStopAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// These three lowercase-named handlers keep the fallbacks even when the StopAction handlers
    /// above are overridden.
    /// </summary>
    public virtual BehaveResult InitstopAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickstopAction(Tree sender) { return Tick(sender); }
    public virtual void ResetstopAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitStopFlyingAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickStopFlyingAction(Tree sender) { return Tick(sender); }
    public virtual void ResetStopFlyingAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitTauntAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickTauntAction(Tree sender) { return Tick(sender); }
    public virtual void ResetTauntAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// The three teleport handlers (from target, to player, to target) are independent. None of
    /// them moves the agent here, and each Tick result is the fallback's.
    /// </summary>
    public virtual BehaveResult InitTeleportFromTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickTeleportFromTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetTeleportFromTargetAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitTeleportToPlayerAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickTeleportToPlayerAction(Tree sender) { return Tick(sender); }
    public virtual void ResetTeleportToPlayerAction(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitTeleportToTargetAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickTeleportToTargetAction(Tree sender) { return Tick(sender); }
    public virtual void ResetTeleportToTargetAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// Unless TickWaitAction or Tick is overridden, WaitAction reports Success from its very first
    /// tick rather than Running.
    /// </summary>
    public virtual BehaveResult InitWaitAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWaitAction(Tree sender) { return Tick(sender); }
    public virtual void ResetWaitAction(Tree sender) { Reset(sender); }
    /// <summary>
    /// WalkRandomDirAction is the last action handler. The decorator handlers that follow use the
    /// same Init/Tick/Reset pattern and fallbacks.
    /// </summary>
    public virtual BehaveResult InitWalkRandomDirAction(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWalkRandomDirAction(Tree sender) { return Tick(sender); }
    public virtual void ResetWalkRandomDirAction(Tree sender) { Reset(sender); }

    /// <summary>
    /// Decorators get the same triple of handlers as actions. An un-overridden decorator's result
    /// therefore comes from Tick and not from any condition, so DurationDecorator measures no time
    /// until its handlers are overridden.
    /// </summary>
    public virtual BehaveResult InitDurationDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickDurationDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetDurationDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// IfCanAttackDecorator reports the fallback result whether or not an attack is possible. For
    /// example, with no overrides it yields Success even for an agent with no target.
    /// </summary>
    public virtual BehaveResult InitIfCanAttackDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfCanAttackDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfCanAttackDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitIfFlyingDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfFlyingDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfFlyingDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// IfGroundedDecorator and IfNotFlyingDecorator below check nothing by default, and neither
    /// does IfFlyingDecorator above. IfFlyingDecorator and IfNotFlyingDecorator both report Success
    /// at the same time until overridden, and overriding one does not make the other its inverse.
    /// </summary>
    public virtual BehaveResult InitIfGroundedDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfGroundedDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfGroundedDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// IfMobHighDecorator, IfPlayerHighDecorator and IfTargetHighDecorator compare no heights here.
    /// Each one is a separate override point with the same fallbacks.
    /// </summary>
    public virtual BehaveResult InitIfMobHighDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfMobHighDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfMobHighDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitIfNotFlyingDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfNotFlyingDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfNotFlyingDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitIfPlayerHighDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfPlayerHighDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfPlayerHighDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// IfRandomDecorator draws no random number by default, so it gives the same result on every
    /// tick until it is overridden.
    /// </summary>
    public virtual BehaveResult InitIfRandomDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfRandomDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfRandomDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitIfTargetHighDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickIfTargetHighDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetIfTargetHighDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// The While decorators compute their Tick result only from the fallback. A loop guarded by one
    /// of them, such as WhileAliveDecorator, stops only when an override or Tick returns something
    /// other than what keeps it going.
    /// </summary>
    public virtual BehaveResult InitWhileAliveDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileAliveDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileAliveDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileAngryDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileAngryDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileAngryDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileHaveRocketsDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileHaveRocketsDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileHaveRocketsDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileHealthDecorator and WhileNotHealthDecorator are opposites in name only. With no
    /// overrides, both return the same result on the same tick.
    /// </summary>
    public virtual BehaveResult InitWhileHealthDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileHealthDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileHealthDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileAngryDecorator and WhileNotAngryDecorator above share the same fallbacks. Giving one a
    /// condition does not give the other the negated one.
    /// </summary>
    public virtual BehaveResult InitWhileNotAngryDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileNotAngryDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileNotAngryDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileNotCreativeDecorator reads no game mode here. Its result is the fallback's until it is
    /// overridden.
    /// </summary>
    public virtual BehaveResult InitWhileNotCreativeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileNotCreativeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileNotCreativeDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileNotHealthDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileNotHealthDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileNotHealthDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileNotHitDecorator keeps no record of hits. Any hit tracking has to live in the subclass
    /// that overrides it.
    /// </summary>
    public virtual BehaveResult InitWhileNotHitDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileNotHitDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileNotHitDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileNotSpendTimeDecorator and WhileSpendTimeDecorator further down keep no timer. An
    /// override that counts time must clear it in the matching Reset handler, or the count carries
    /// into the next run of the node.
    /// </summary>
    public virtual BehaveResult InitWhileNotSpendTimeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileNotSpendTimeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileNotSpendTimeDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhilePlayerInRangeDecorator and WhilePlayerNotInRangeDecorator both pass on the fallback
    /// result, so with no overrides both of them hold at once whatever the distance.
    /// </summary>
    public virtual BehaveResult InitWhilePlayerInRangeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhilePlayerInRangeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhilePlayerInRangeDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhilePlayerNotInRangeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhilePlayerNotInRangeDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileSpendTimeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileSpendTimeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileSpendTimeDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileTargetAliveDecorator and the target-range pair that follows it inspect no target here.
    /// They report the fallback result whether or not a target exists.
    /// </summary>
    public virtual BehaveResult InitWhileTargetAliveDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetAliveDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetAliveDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileTargetInRangeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetInRangeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetInRangeDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileTargetIsLootDecorator, WhileTargetIsMobDecorator and WhileTargetIsPlayerDecorator are
    /// three separate type tests. By default all three pass on the same tick, so a tree choosing
    /// between them needs each one overridden.
    /// </summary>
    public virtual BehaveResult InitWhileTargetIsLootDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetIsLootDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetIsLootDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileTargetIsMobDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetIsMobDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetIsMobDecorator(Tree sender) { Reset(sender); }
    public virtual BehaveResult InitWhileTargetIsPlayerDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetIsPlayerDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetIsPlayerDecorator(Tree sender) { Reset(sender); }
    /// <summary>
    /// WhileTargetNotInRangeDecorator is the last handler. Like every one before it, it takes
    /// effect only through an override of its own or of Tick and Reset.
    /// </summary>
    public virtual BehaveResult InitWhileTargetNotInRangeDecorator(Tree sender) { return BehaveResult.Success; }
    public virtual BehaveResult TickWhileTargetNotInRangeDecorator(Tree sender) { return Tick(sender); }
    public virtual void ResetWhileTargetNotInRangeDecorator(Tree sender) { Reset(sender); }
}
