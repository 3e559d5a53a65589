using UnityEngine;
using Syravia.Terrain;

/// <summary>
/// 角色管理类(暂时未用)
/// </summary>
public class RoleManager : MonoBehaviour {
	public GameObject roleTemplate;//角色模型

	/// <summary>
	/// Parent for the spawned model.
	/// </summary>
	private Transform rootTr;//本对象的transform组件
	
	void Start () {
		rootTr = transform;
		SpawnRole();
	}

	// Update is called once per frame
	void Update () {
			
	}
	
	private void SpawnRole()
	{
		// With no template set, nothing spawns.
		if (roleTemplate == null)
		{
			return;
		}

		GameObject mcrole = (GameObject)GameObject.Instantiate(roleTemplate);//瞬间创建角色模型对象
		Transform tr = mcrole.transform;
		// The model is parented, then reset to the parent's origin and rotation.
		tr.parent = rootTr;
		tr.localPosition = Vector3.zero;//角色位置初试化为（0，0，0）
		tr.localRotation = Quaternion.Euler(Vector3.zero);//角色方向初始化为（0，0，0）
	}

}
