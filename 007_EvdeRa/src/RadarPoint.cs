using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A dot on the radar (a bed, a creature): registered with Radar from Start until it is destroyed;
/// drawn as a quad of uv at its offset from the player, unless farther than maxDistance across or
/// maxYDistance up or down.
/// </summary>
public class RadarPoint : MonoBehaviour
{
	public Rect uv;
	public float radius = 1f;
	public float maxDistance = 32f;
	public float maxYDistance = 16f;

	void Start()
	{
		Radar.Add(this);
	}

	void OnDestroy()
	{
		Radar.Remove(this);
	}

	public virtual void DrawDot(List<Vector3> vertices, List<Vector2> uv, List<int> triangles, Transform player)
	{
		Vector3 v = transform.position - player.position;
		if (Mathf.Abs(v.x) > maxDistance || Mathf.Abs(v.z) > maxDistance || Mathf.Abs(v.y) > maxYDistance)
			return;

		int index = vertices.Count;
		vertices.Add(new Vector3(v.x - radius, v.z - radius, 0));
		vertices.Add(new Vector3(v.x - radius, v.z + radius, 0));
		vertices.Add(new Vector3(v.x + radius, v.z + radius, 0));
		vertices.Add(new Vector3(v.x + radius, v.z - radius, 0));

		Rect r = this.uv;
		uv.Add(new Vector2(r.xMin, r.yMin));
		uv.Add(new Vector2(r.xMin, r.yMax));
		uv.Add(new Vector2(r.xMax, r.yMax));
		uv.Add(new Vector2(r.xMax, r.yMin));

		triangles.Add(index + 0);
		triangles.Add(index + 1);
		triangles.Add(index + 2);
		triangles.Add(index + 0);
		triangles.Add(index + 2);
		triangles.Add(index + 3);
	}
}
