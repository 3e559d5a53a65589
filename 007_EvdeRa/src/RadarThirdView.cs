/*
 * Draws minimap dots and rotates a view-cone sprite. A coroutine started in OnEnable rebuilds the
 * dot mesh once per second, and OnDisable stops it. Update turns the cone every frame. Two meshes
 * alternate, so each rebuild writes into the mesh that is not currently shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 第三视角小地图监控
/// </summary>
public class RadarThirdView : MonoBehaviour {
	public MeshFilter meshFilter;
	public Transform fieldOfViewSprite;//扇形范围圈图片

	public Transform player;
	public GameObject radarRoot;

	private Mesh mesh;
	private Mesh meshBuffer;

	/// <summary>
	/// Static and reassigned from the shared radar dictionaries on every build, so these fields
	/// only hold references, not their own data.
	/// </summary>
	private static Dictionary<Transform, RadarPoint> points = new Dictionary<Transform, RadarPoint>();
	private static Dictionary<Transform, RadarPoint> pointsBuffer = new Dictionary<Transform, RadarPoint>();
	
	private List<Vector3> vertices = new List<Vector3>();
	private List<Vector2> uv = new List<Vector2>();
	private List<int> triangles = new List<int>();

	void Awake () {
		meshFilter = GetComponent<MeshFilter>();
		mesh = new Mesh();
		meshBuffer = new Mesh();
	}

	void OnEnable()
	{
		StartCoroutine(UpdateRadar());
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}


	IEnumerator<YieldInstruction> UpdateRadar()
	{
		while (true)
		{
			UpdateDotMesh();
			yield return new WaitForSeconds(1);//监控机时隔一定时间
		}
	}

	void Update()
	{
		UpdateFOV();
	}

	

	//刷新监控机区域内的监控对象的位置coordinate（projection不变）
	private void BuildMesh(Mesh m)
	{
		points = Radar.points;
		pointsBuffer = Radar.pointsBuffer;

		m.Clear();
		// Refilled below with the entries whose key still exists, so destroyed targets drop out of
		// the buffer.
		pointsBuffer.Clear();
		vertices.Clear();
		uv.Clear();
		triangles.Clear();

		foreach (KeyValuePair<Transform, RadarPoint> p in points)//遍历当前监控的对象
		{
			if (p.Key == null) continue;

			if(p.Value.gameObject.active)//如果被监控到的对象是激活状态
				p.Value.DrawDot(vertices, uv, triangles, player);
			pointsBuffer.Add(p.Key, p.Value);
		}

		m.vertices = vertices.ToArray();
		m.uv = uv.ToArray();
		m.triangles = triangles.ToArray();
		m.RecalculateBounds();

		// Swaps the two dictionary references held here. The next build assigns both again from
		// the shared radar dictionaries.
		Dictionary<Transform, RadarPoint> temp;
		temp = points;
		points = pointsBuffer;
		pointsBuffer = temp;
	}
	
	private void UpdateDotMesh()
	{
		Mesh mesh = this.mesh;
		BuildMesh(mesh);

		// Shows the freshly built mesh, then swaps so the next build clears the mesh that is now
		// hidden.
		meshFilter.sharedMesh = mesh;

		this.mesh = meshBuffer;
		meshBuffer = mesh;
	}
	
	//方向扇形圈旋转
	private void UpdateFOV()
	{
		float direction = player.transform.eulerAngles.y;
		// Yaw is applied negated on the sprite's z axis, so the cone turns against the player's
		// heading on the flat map.
		Vector3 dir = new Vector3(0, 0 , direction);
		fieldOfViewSprite.transform.localEulerAngles = -dir;
	}
}
