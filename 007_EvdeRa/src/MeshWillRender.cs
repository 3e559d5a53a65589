using UnityEngine;

/// <summary>
/// Added beside a creature's mesh: nowIsRender tells whether the mesh is on screen.
/// </summary>
public class MeshWillRender : MonoBehaviour
{
	public bool nowIsRender;

	void OnBecameVisible()
	{
		nowIsRender = true;
	}

	void OnBecameInvisible()
	{
		nowIsRender = false;
	}
}
