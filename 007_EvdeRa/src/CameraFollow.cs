/*
 * Eases the third-person camera each frame toward an anchor on the player, using Lerp at rate 5
 * per second. Start finds the focus point, the terrain world and the anchor by tag, so all three
 * must exist. When the parent's pitch is between 295 and 310 degrees, the camera sits 1.5 units
 * from the anchor toward the focus. Otherwise it follows the anchor unless RayCastForSolid finds a
 * solid block in between.
 */
using Syravia.Terrain;
using Syravia.Terrain.chunk;
using UnityEngine;
using Syravia.Terrain.collider;

/// <summary>
/// 第三人称相机控制
/// </summary>
public class CameraFollow : MonoBehaviour
{
	private Transform target;
	private Transform cameraPos;
	private IWorld world;


	void Start ()
	{
		target = GameObject.FindWithTag ("MainCamera").transform; //相机中心位置
		world = GameObject.FindWithTag ("Terrain").GetComponent<TerrainLoader> ().world;//地图对象
		cameraPos = GameObject.FindWithTag ("Player").transform.Find ("ThirdPersonView/CameraPos");//相机目标位置
	}
	
	void LateUpdate ()
	{
		Vector3 rotation = transform.parent.localEulerAngles;//相机上下旋转角度
		if (rotation.x <= 310f && rotation.x >= 295f) {//当在俯视或者仰视角度
			Vector3 direct=(target.position-cameraPos.position).normalized;//方向向量
			transform.position = Vector3.Lerp (transform.position, cameraPos.position+direct*1.5f, 5f * Time.deltaTime);//做位置差值运算
		} else if (!RayCastForSolid (cameraPos.position, target.position)) {//判断射线是否通过固体块，没有通过固体块
			transform.position = Vector3.Lerp (transform.position, cameraPos.position, 5f * Time.deltaTime);//做位置差值运算
		}
	}
	

	
	
	public bool RayCastForSolid (Vector3 start, Vector3 end)
	{
		Vector3 direction = end - start;
		float dsqr = direction.sqrMagnitude;
		// Block centres are compared by squared distance against the full ray, so the walk stops
		// at the first block beyond end and returns false.
		foreach (RayTracer.Hit hit in RayTracer.trace (start, direction)) {//追踪射线,返回一串射线的Hit（射线穿过的方块点）
			double xd = hit.x + 0.5 - start.x;
			double yd = hit.y + 0.5 - start.y;
			double zd = hit.z + 0.5 - start.z;
			double distsqr = xd * xd + yd * yd + zd * zd;
			if (distsqr > dsqr)
				return false;
			if (world [hit.x, hit.y, hit.z].IsSolid) {//该射线位置方块是体块，//计算相机调整位置
				Vector3 solidBlock=new Vector3(hit.x,hit.y,hit.z);
				// Worked example: a block 1.8 units from target gives 0.3, below 0.5, so dis
				// becomes -0.5 and the camera goal lands 0.5 units past target along the ray.
				float dis=Vector3.Distance(solidBlock,target.position)-1.5f;//固体位置与玩家距离
				if(dis<0.5f){
					dis=-0.5f;
				}
				Vector3 pos=target.position-direction.normalized*dis;//较准后的相机位置
				transform.position = Vector3.Lerp (transform.position, pos, 5f * Time.deltaTime);//做位置差值运算

				// Returning true tells LateUpdate that the position was already set here, so it
				// skips its own Lerp to the anchor.
				return true;
			
				
			
			}
		}
		return false;
	}

	
	
}
