using Behave.Runtime;
/// <summary>
/// The library holds no trees (nothing in the project names one), so every TreeType is Unknown and
/// makes no tree.
/// </summary>
public class BLBehaviourLibraryWater{
 public enum TreeType{Unknown=0}
 public static Tree InstantiateTree(BLBehaviourLibraryWater.TreeType treeType,IAgent agent){
  switch (treeType){
   default:return null;
  }
 }
 public static BLBehaviourLibraryWater.TreeType Type(Tree tree){
  return BLBehaviourLibraryWater.TreeType.Unknown;
 }
}
