using Syravia.MathLib;
using Syravia.Terrain.chunk;
using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>Collects quads and model placements of one chunk and builds them into mesh data.</summary>
    public interface IMeshBuilder
    {
        void Reset();
        MeshParams Build();
        void AddModel(int x, int y, int z, int model);
        void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, Color32 light);
        void AddFace(Vector3i v0, Vector3i v1, Vector3i v2, Vector3i v3, Surface s, SurfaceLight light, int face);
    }
}
