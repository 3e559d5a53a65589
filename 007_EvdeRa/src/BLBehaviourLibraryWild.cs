using Behave.Runtime;
/// <summary>
/// The library holds no trees (nothing in the project names one), so every TreeType is Unknown and
/// makes no tree.
/// </summary>
public class BLBehaviourLibraryWild{
 public enum TreeType{Unknown=0}
 public static Tree InstantiateTree(BLBehaviourLibraryWild.TreeType treeType,IAgent agent){
  switch (treeType){
   default:return null;
  }
 }
 public static BLBehaviourLibraryWild.TreeType Type(Tree tree){
  return BLBehaviourLibraryWild.TreeType.Unknown;
 }
}
