/*
 * Collects the quads of one chunk mesh in fixed-size reusable buffers and copies them out as a
 * MeshParams. Vertices are shared through a position-keyed cache when position, uv and colour all
 * match. Indices are kept per material as quads, and model positions go into a dictionary. Callers
 * Reset before adding and finish with Build, which also clears the per-material index counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.renderer {

	public class MeshBuilder : IMeshBuilder {

		/// <summary>
		/// Scales the encoded hue into the u coordinate in the seven-argument AddFace.
		/// </summary>
		private const float hueadjust = 1.0f / 4096;
		private const float uvadjust = 1.0f / 256;

		private int vertexCount = 0;
		/// <summary>
		/// Room for 65,536 vertices; each material's index buffer below holds 262,144 entries, and
		/// no buffer grows.
		/// </summary>
		private Vector3[] vertexBuffer = new Vector3[256 * 256];
		/// <summary>
		/// One index list per material, selected by Surface.Material.
		/// </summary>
		private int[][] trianglesBuffer = new int[4][];
		private Color32[] colorBuffer = new Color32[256 * 256];
		private Vector2[] uvBuffer = new Vector2[256*256];
		private int[] trianglesCount = new int[4];
        /// <summary>
        /// Last vertex index written for each masked corner position. 0 reads as no entry, which is
        /// what Reset's clear leaves.
        /// </summary>
        private int[,,]
            vertexIndex = new int[Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ];

		private Dictionary<Vector3i, int> models = new Dictionary<Vector3i, int>(new Vector3iEqualityComparer());

		public MeshBuilder() {
			for (int i = 0; i < trianglesBuffer.Length; i++) {
				trianglesBuffer[i] = new int[256 * 256 * 4];
			}

		}

		// ReSharper disable once InconsistentNaming
		// ReSharper disable once MemberCanBePrivate.Global
		public static Rect[] textureUv = new Rect[256];

        private static bool eq(Color32 c1, Color32 c2) {
            return (c1.r == c2.r) && (c1.g == c2.g) && (c1.b == c2.b) && (c1.a == c2.a);
        }
        
		/// <summary>
		/// Reuses the index cached at the masked position only when its stored position, uv and
		/// colour all match exactly; otherwise it appends a vertex and replaces the cache entry.
		/// Masking can map different corners to one slot, and the exact position check keeps them
		/// apart. Because 0 means no entry, vertex 0 is never reused.
		/// </summary>
		private int AddVertex(Vector3i v, Vector2 uv1, Color32 light) {
            int x = v.X & Chunk.MaskX;
            int y = v.Y & Chunk.MaskY;
            int z = v.Z & Chunk.MaskZ;
            int index = vertexIndex[x, y, z];
            Vector3 fv = new Vector3(v.X, v.Y, v.Z);
            if (index != 0 && vertexBuffer[index] == fv && uvBuffer[index] == uv1 && eq(colorBuffer[index], light)) {
                return index;
            }

            vertexBuffer[vertexCount] = fv;
            uvBuffer[vertexCount] = uv1;
            colorBuffer[vertexCount] = light;
            vertexIndex[x, y, z] = vertexCount;
            return vertexCount++;
        }

        public void AddModel(int x, int y, int z, int model) {
            // Dictionary.Add throws if the same position is added twice before Reset.
            models.Add(new Vector3i(x, y, z), model);
        }

		/// <summary>
		/// Flat-lit face. The texture number picks a tile in an 8-wide grid: Texture 19 gives x 3,
		/// y 2 and uv corners (3,2) to (4,3). Every corner gets the given light multiplied by four.
		/// </summary>
		public void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3,
				Surface s, Color32 light) {
			int material = s.Material;
            int x = s.Texture & 7;
            int y = s.Texture >> 3;

            Rect uv = new Rect(x, y, 1, 1);
			Vector2 uv0 = new Vector2(uv.xMin, uv.yMin);
			Vector2 uv1 = new Vector2(uv.xMin, uv.yMax);
			Vector2 uv2 = new Vector2(uv.xMax, uv.yMax);
			Vector2 uv3 = new Vector2(uv.xMax, uv.yMin);

            Color32 l = new Color32((byte)(light.r << 2), (byte)(light.g << 2), (byte)(light.b << 2), (byte)(light.a << 2));
            int i0 = AddVertex(v0, uv0, l);
			int i1 = AddVertex(v1, uv1, l);
			int i2 = AddVertex(v2, uv2, l);
			int i3 = AddVertex(v3, uv3, l);
			// Stored as four indices per quad, matching the quad topology MeshParams applies.
			int[] triangles = trianglesBuffer[material];
			int current = trianglesCount[material];
			triangles[current++] = i0;
			triangles[current++] = i1;
			triangles[current++] = i2;
			triangles[current++] = i3;
			trianglesCount[material] = current;
		}

        /// <summary>
        /// Face with per-corner light: each SurfaceLight corner is packed with the face normal by
        /// RYBUtil.Pack. All four vertices share one uv, with u carrying the hue code scaled by
        /// 1/4096 and v the tile as (x &lt;&lt; 4) | y, so Texture 19 gives v = 50.
        /// </summary>
        public void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3,
				Surface s, SurfaceLight light, int face) {
            int x = s.Texture & 7;
            int y = s.Texture >> 3;
            int material = s.Material;
            Color32 cl0, cl1, cl2, cl3;

            Vector3i normal = BlockFace.normal[face];
            // v0 takes the lower-left light, v1 upper-left, v2 upper-right and v3 lower-right.
            cl0 = RYBUtil.Pack(light.ll, normal.X, normal.Y, normal.Z);
            cl1 = RYBUtil.Pack(light.ul, normal.X, normal.Y, normal.Z);
            cl2 = RYBUtil.Pack(light.ur, normal.X, normal.Y, normal.Z);
            cl3 = RYBUtil.Pack(light.lr, normal.X, normal.Y, normal.Z);

            int i0, i1, i2, i3;

            int h = RYBUtil.RGBEnc2[s.Hue & 63];
            Vector2 uv0 = new Vector2(h * hueadjust, (x << 4) | y);

            i0 = AddVertex(v0, uv0, cl0);
            i1 = AddVertex(v1, uv0, cl1);
            i2 = AddVertex(v2, uv0, cl2);
            i3 = AddVertex(v3, uv0, cl3);

            int[] triangles = trianglesBuffer[material];
            int current = trianglesCount[material];
            triangles[current++] = i0;
            triangles[current++] = i1;
            triangles[current++] = i2;
            triangles[current++] = i3;
            trianglesCount[material] = current;
        }

		/// <summary>
		/// Index counts are not cleared here; Build zeroes them as it copies them out, so each
		/// build cycle must end in Build.
		/// </summary>
		public void Reset() {
			vertexCount = 0;
            Array.Clear(vertexIndex, 0, vertexIndex.Length);
			models.Clear();
		}

		public MeshParams Build() {
			// Returns null when nothing was added. Otherwise it copies only the used part of each
			// buffer and the model dictionary, so reusing the builder leaves the result untouched.
			if (vertexCount <= 0 && models.Count(p => true) <= 0) {
				return null;
			}
			Vector3[] vertices = new Vector3[vertexCount];
			Array.Copy(vertexBuffer, vertices, vertexCount);
			Vector2[] uv = new Vector2[vertexCount];
			Array.Copy(uvBuffer, uv, vertexCount);
			Color32[] colors = new Color32[vertexCount];
			Array.Copy(colorBuffer, colors, vertexCount);
			int[][] triangles = new int[trianglesBuffer.Length][];
			for (int i = 0; i < trianglesBuffer.Length; i++) {
				triangles[i] = new int[trianglesCount[i]];
				Array.Copy(trianglesBuffer[i], triangles[i], trianglesCount[i]);
				trianglesCount[i] = 0;
			}
			Dictionary<Vector3i, int> copymodels = new Dictionary<Vector3i, int>(models, new Vector3iEqualityComparer());
			return new MeshParams(vertices, uv, colors, triangles, copymodels);
		}
	}
}
