/*
 * Holds the tools defined for the player and builds a chosen tool's parts onto the character's
 * skeleton. AddTool looks up each part's bone by name in the given RoleHandTools and creates the
 * part prefab under that bone. It then records the created objects in that component's toolsDic
 * under the tool id. The static instance refers to whichever copy was awakened last.
 */
using UnityEngine;
using System.Collections.Generic;
//角色购买的工具
//保存目前玩家拥有的所有工具，挂在玩家身上
public class RoleToolsInv : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	void Update () {
	
	}
    public static RoleToolsInv instance;
    
    void Awake() {
        instance = this;
    }
    [System.Serializable]
    public class RoleToolsPart{
        /// <summary>
        /// 工具骨架的名称
        /// </summary>
        public string skeletonName;
        //骨架工具预设
        public GameObject toolsPart;
    }

    [System.Serializable]
    public class RoleTools{
        public int              id;
        public RoleToolsPart[]  parts;
    }
    
    
    //玩家拥有所有的工具
    public RoleTools[]          tools ;

    public void AddTool(int id,RoleHandTools roleHandTools){
        foreach(RoleTools roleTool in tools){
            if(roleTool.id == id){
                List<GameObject> partToolGo = new List<GameObject> ();
                //每一个工具由几部分组成，这是通过预设体创建出来的
                foreach( RoleToolsPart roleToolPart in roleTool.parts){
                    Transform partSkeletonTr;
                    //获得玩家身上，骨架的名称为A的骨架
                    roleHandTools.roleSkeletonDic.TryGetValue (roleToolPart.skeletonName,out partSkeletonTr);
                    if(partSkeletonTr != null)
                    {
                        //预设体
                        GameObject part2Inst =  Instantiate (roleToolPart.toolsPart) as GameObject;
                        Transform  partInst2Tr = part2Inst.transform;
                        //骨架
                        Transform roleSkeleton = partSkeletonTr;
                        // The prefab's own local position and rotation are reused as the part's
                        // offset from the bone.
                        Transform socket = roleToolPart.toolsPart.transform;
                        partInst2Tr.parent = roleSkeleton;
                        partInst2Tr.localPosition = socket.localPosition;
                        partInst2Tr.localRotation = socket.localRotation;
                        //动态加载角色工具，会将这些工具记录在所属工具列表里
                        partToolGo.Add (part2Inst);

                    }
                }
                // The list is registered even when no part found its bone, in which case the id
                // maps to an empty list.
                roleHandTools.toolsDic.Add (id,partToolGo);
            }
        }
    }


}
