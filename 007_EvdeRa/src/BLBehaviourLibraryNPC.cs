using Behave.Runtime;
/// <summary>
/// The library holds no trees (nothing in the project names one), so every TreeType is Unknown and
/// makes no tree.
/// </summary>
public class BLBehaviourLibraryNPC{
 public enum TreeType{Unknown=0}
 public static Tree InstantiateTree(BLBehaviourLibraryNPC.TreeType treeType,IAgent agent){
  switch (treeType){
   default:return null;
  }
 }
 public static BLBehaviourLibraryNPC.TreeType Type(Tree tree){
  return BLBehaviourLibraryNPC.TreeType.Unknown;
 }
}
