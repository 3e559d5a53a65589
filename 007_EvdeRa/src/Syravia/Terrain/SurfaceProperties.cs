namespace Syravia.Terrain
{
    /// <summary>What the generator says about a column: its biome, surface height and the depth where rock ends.</summary>
    public class SurfaceProperties
    {
        public Biome biome;
        public int height;
        public int depth;
    }
}
