/*
 * Maps the role's skeleton bones by name and switches which hand-tool objects are visible. Awake
 * fills roleSkeletonDic from the serialized roleSkeletons array and creates an empty toolsDic.
 * AddHandTool hides every tool, shows the ones listed for the id, and registers the id with
 * RoleToolsInv.
 */
using UnityEngine;
using System.Collections.Generic;
using Syravia.Terrain.collider;
using Syravia.Terrain;
using System;
using Syravia.Terrain.chunk;

/// <summary>
/// 角色手持挖掘工具类
/// </summary>
public class RoleHandTools : MonoBehaviour {
	
	public RoleSkeleton[] roleSkeletons;//骨骼
	[SerializeField]public Dictionary<string,Transform> roleSkeletonDic=new Dictionary<string,Transform>();
	public Dictionary<int,List<GameObject>> toolsDic;//hand tools

	void Awake () {
		foreach(RoleSkeleton roleskeleton in roleSkeletons){
			// Dictionary.Add throws on a duplicate skeletonName, so each bone name must be unique.
			roleSkeletonDic.Add(roleskeleton.skeletonName,roleskeleton.skeletonTr);
		}
		toolsDic = new Dictionary<int, List<GameObject>>();//hand tools
	}
	
	void Update () {
	
	}

	private void HideAllHandTool()
	{
		foreach (KeyValuePair<int, List<GameObject>> tools in toolsDic) {
			foreach (GameObject tool in tools.Value) {
				tool.SetActive(false);
			}
		}
	}

	public void AddHandTool(int id)
	{
		HideAllHandTool();
		if (toolsDic.ContainsKey(id))
		{
			List<GameObject> tools = new List<GameObject>();
			// TryGetValue replaces the list created above with the stored one.
			toolsDic.TryGetValue(id, out tools);
			foreach (GameObject tool in tools)
			{
				tool.SetActive(true);
			}
		}
		// Runs even when the id has no tools in toolsDic; in that case every tool stays hidden.
		RoleToolsInv.instance.AddTool(id,this);
	}
	
	[Serializable]
	public class RoleSkeleton{
		public string skeletonName;
		public Transform skeletonTr;
	}
}
