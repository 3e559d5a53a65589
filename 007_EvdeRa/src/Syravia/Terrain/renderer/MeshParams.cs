/*
 * Holds one chunk's finished mesh data and model placements, and writes the geometry into a Unity
 * Mesh with one quad submesh per material.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.renderer {
	public class MeshParams {
		private readonly Vector3[] vertices;
		private readonly Vector2[] uv;
		private readonly Color32[] colors;
		private readonly int[][] triangles;

		private Dictionary<Vector3i, int> models;

		public MeshParams(Vector3[] vertices, Vector2[] uv, Color32[] colors, int[][] triangles, Dictionary<Vector3i, int> models) {
			this.vertices = vertices;
			this.uv = uv;
			this.colors = colors;
			this.triangles = triangles;
			this.models = models;
		}

		/// <summary>
		/// Returns the stored dictionary itself, not a copy.
		/// </summary>
		public Dictionary<Vector3i, int> getModels() {
			return models;
		}

		public void ToMesh(Mesh mesh) {
			// Leaves the mesh untouched when vertices is null; otherwise it replaces vertices, uv
			// and colours and sets one quad submesh per index list.
			if (vertices != null) {
				mesh.vertices = vertices;
				mesh.uv = uv;
				mesh.colors32 = colors;
				int trianglesCount = triangles.Length;
				mesh.subMeshCount = trianglesCount;
				for (int i = 0; i < trianglesCount; i++) {
					mesh.SetIndices(triangles[i], MeshTopology.Quads, i);
				}
			}
		}
	}
}
