/*
 * Builds behaviour-tree objects for a set of wild-animal behaviours and serves each tree's
 * serialized byte data, cached per tree index. InstantiateTree turns a TreeType into a new tree
 * bound to an agent, and Type maps a tree object back to its TreeType. TreeAssetData reads the
 * embedded resource for an index once, keeps it in a dictionary on a lazily created single
 * instance, and returns the cached array on later calls. IsAction and IsDecorator sort numeric
 * node ids by range into the ActionType and DecoratorType numbering.
 */
using System;
using Behave.Runtime;
using System.Collections.Generic;
public class BLBehaviourLibraryWildAngry{
 /// <summary>
 /// Each numeric value from 0 to 22 equals the suffix of the tree class that InstantiateTree builds
 /// for it, for example WILD_BearEvade=4 gives BTBehaviourLibraryWildAngryT4; Unknown=23 has no
 /// class.
 /// </summary>
 public enum TreeType{WILD_BearAgressive=0,WILD_BearBehaviour=1,WILD_BearChase=2,WILD_BearDeath=3,WILD_BearEvade=4,WILD_BearWander=5,WILD_FeralPigAgressive=6,WILD_FeralPigBehaviour=7,WILD_FeralPigChase=8,WILD_FeralPigDeath=9,WILD_FeralPigEvade=10,WILD_FeralPigWander=11,WILD_PantherBehaviour=12,WILD_PantherChase=13,WILD_PantherDeath=14,WILD_PantherEvade=15,WILD_PantherWander=16,WILD_PantherWanderClose=17,WILD_TigerBehaviour=18,WILD_TigerChase=19,WILD_TigerDeath=20,WILD_TigerEvade=21,WILD_TigerWander=22,Unknown=23}
 /// <summary>
 /// Action ids run 1 to 15, which is the range IsAction accepts; Unknown=15 sits inside that range.
 /// </summary>
 public enum ActionType{AdjustExperience=1,Attack=2,Destroy=3,DieEffect=4,EvadeTarget=5,NotifyDeath=6,RandomRotate=7,SeekTarget=8,SendMessage=9,StartAnimation=10,Stop=11,Taunt=12,Wait=13,WalkRandomDir=14,Unknown=15}
 /// <summary>
 /// Decorator ids carry on from 16 to 27, so they never collide with action ids, and IsDecorator
 /// checks exactly this range, Unknown=27 included.
 /// </summary>
 public enum DecoratorType{Duration=16,WhileAlive=17,WhileAngry=18,WhileHealth=19,WhileNotAngry=20,WhileNotCreative=21,WhileNotHealth=22,WhileTargetInRange=23,WhileTargetIsMob=24,WhileTargetIsPlayer=25,WhileTargetNotInRange=26,Unknown=27}
 public enum ContextType{WhileNotHitSeq=1,Unknown=2}
 
 /// <summary>
 /// Unlike the action and decorator ids, context and priority values restart at low numbers, so
 /// they overlap the action range and are not sorted by IsAction.
 /// </summary>
 public enum PriorityType{PriorityOutput1=0,PriorityOutput2=1,PriorityOutput3=2,PriorityOutput4=3,PriorityOutput5=4,Unknown=5}
 
 /// <summary>
 /// Filled on the first read of Instance and reused after that.
 /// </summary>
 private static BLBehaviourLibraryWildAngry instance;
  /// <summary>
  /// Maps a tree index to its loaded resource bytes so each resource is read at most once for the
  /// life of the instance.
  /// </summary>
  Dictionary<int,byte[]> data=new Dictionary<int,byte[]>();
   
 /// <summary>
 /// Creates the single instance the first time the property is read.
 /// </summary>
 private static BLBehaviourLibraryWildAngry Instance{get{if(instance==null){instance=new BLBehaviourLibraryWildAngry();}return instance;}} 
 
 public static byte[] TreeAssetData(int treeIDX,Tree tree){
  // On a cache miss the resource name is the fixed prefix plus the index, so index 5 loads
  // "BLBehaviourLibraryWildAngryT5" from the assembly that holds this class, and the result is
  // stored before being returned.
  if(!Instance.data.ContainsKey(treeIDX)){
   Instance.data[treeIDX]=Resources.GetByteResource("BLBehaviourLibraryWildAngryT"+treeIDX,System.Reflection.Assembly.GetExecutingAssembly());
  }
  return Instance.data[treeIDX];
 }
 /// <summary>
 /// Gives a new tree object on every call, passing the agent to its constructor; nothing is cached
 /// here.
 /// </summary>
 public static Tree InstantiateTree(BLBehaviourLibraryWildAngry.TreeType treeType,IAgent agent){
  switch (treeType){
   // Unknown and any value outside the listed cases give null, so callers must handle a null tree.
   default:return null;
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearAgressive:return new BTBehaviourLibraryWildAngryT0(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearBehaviour:return new BTBehaviourLibraryWildAngryT1(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearChase:return new BTBehaviourLibraryWildAngryT2(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearDeath:return new BTBehaviourLibraryWildAngryT3(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearEvade:return new BTBehaviourLibraryWildAngryT4(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_BearWander:return new BTBehaviourLibraryWildAngryT5(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigAgressive:return new BTBehaviourLibraryWildAngryT6(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigBehaviour:return new BTBehaviourLibraryWildAngryT7(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigChase:return new BTBehaviourLibraryWildAngryT8(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigDeath:return new BTBehaviourLibraryWildAngryT9(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigEvade:return new BTBehaviourLibraryWildAngryT10(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigWander:return new BTBehaviourLibraryWildAngryT11(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherBehaviour:return new BTBehaviourLibraryWildAngryT12(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherChase:return new BTBehaviourLibraryWildAngryT13(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherDeath:return new BTBehaviourLibraryWildAngryT14(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherEvade:return new BTBehaviourLibraryWildAngryT15(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherWander:return new BTBehaviourLibraryWildAngryT16(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_PantherWanderClose:return new BTBehaviourLibraryWildAngryT17(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_TigerBehaviour:return new BTBehaviourLibraryWildAngryT18(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_TigerChase:return new BTBehaviourLibraryWildAngryT19(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_TigerDeath:return new BTBehaviourLibraryWildAngryT20(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_TigerEvade:return new BTBehaviourLibraryWildAngryT21(agent);
   case BLBehaviourLibraryWildAngry.TreeType.WILD_TigerWander:return new BTBehaviourLibraryWildAngryT22(agent);
  }
 }
 /// <summary>
 /// Checks the tree against each generated class in turn and returns the matching enum value.
 /// </summary>
 public static BLBehaviourLibraryWildAngry.TreeType Type(Tree tree){
  // A null tree fails every is test and falls through to Unknown.
  if(tree is BTBehaviourLibraryWildAngryT0)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearAgressive;
  if(tree is BTBehaviourLibraryWildAngryT1)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearBehaviour;
  if(tree is BTBehaviourLibraryWildAngryT2)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearChase;
  if(tree is BTBehaviourLibraryWildAngryT3)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearDeath;
  if(tree is BTBehaviourLibraryWildAngryT4)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearEvade;
  if(tree is BTBehaviourLibraryWildAngryT5)return BLBehaviourLibraryWildAngry.TreeType.WILD_BearWander;
  if(tree is BTBehaviourLibraryWildAngryT6)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigAgressive;
  if(tree is BTBehaviourLibraryWildAngryT7)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigBehaviour;
  if(tree is BTBehaviourLibraryWildAngryT8)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigChase;
  if(tree is BTBehaviourLibraryWildAngryT9)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigDeath;
  if(tree is BTBehaviourLibraryWildAngryT10)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigEvade;
  if(tree is BTBehaviourLibraryWildAngryT11)return BLBehaviourLibraryWildAngry.TreeType.WILD_FeralPigWander;
  if(tree is BTBehaviourLibraryWildAngryT12)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherBehaviour;
  if(tree is BTBehaviourLibraryWildAngryT13)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherChase;
  if(tree is BTBehaviourLibraryWildAngryT14)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherDeath;
  if(tree is BTBehaviourLibraryWildAngryT15)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherEvade;
  if(tree is BTBehaviourLibraryWildAngryT16)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherWander;
  if(tree is BTBehaviourLibraryWildAngryT17)return BLBehaviourLibraryWildAngry.TreeType.WILD_PantherWanderClose;
  if(tree is BTBehaviourLibraryWildAngryT18)return BLBehaviourLibraryWildAngry.TreeType.WILD_TigerBehaviour;
  if(tree is BTBehaviourLibraryWildAngryT19)return BLBehaviourLibraryWildAngry.TreeType.WILD_TigerChase;
  if(tree is BTBehaviourLibraryWildAngryT20)return BLBehaviourLibraryWildAngry.TreeType.WILD_TigerDeath;
  if(tree is BTBehaviourLibraryWildAngryT21)return BLBehaviourLibraryWildAngry.TreeType.WILD_TigerEvade;
  if(tree is BTBehaviourLibraryWildAngryT22)return BLBehaviourLibraryWildAngry.TreeType.WILD_TigerWander;
  // Reached for null or any tree not built by InstantiateTree.
  return BLBehaviourLibraryWildAngry.TreeType.Unknown;
 }
 /// <summary>
 /// Both bounds are inclusive, so 1 and 15 count as actions while 0 and 16 do not.
 /// </summary>
 public static bool IsAction(int id){return 1<=id&&id<=15;}
 /// <summary>
 /// Inclusive too: 16 and 27 count as decorators, while 15 or 28 do not.
 /// </summary>
 public static bool IsDecorator(int id){return 16<=id&&id<=27;}
}
