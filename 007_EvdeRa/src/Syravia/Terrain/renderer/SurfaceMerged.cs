using Syravia.Terrain.chunk;

namespace Syravia.Terrain.renderer
{
    /// <summary>A merged face: cells x1 to x2 of the row, reaching back depth rows from the sweep position.</summary>
    public delegate void SurfaceMerged(Surface s, int x1, int x2, int depth, SurfaceLight light);
}
