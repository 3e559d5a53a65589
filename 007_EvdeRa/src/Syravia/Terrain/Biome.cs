namespace Syravia.Terrain
{
    /// <summary>Landscapes; sound and spawn tables are indexed by the byte value.</summary>
    public enum Biome : byte
    {
        PlainsForest,
        OakForest,
        Jungle,
        Desert,
        DesertMountain,
        Thundra,
        OrkTown,
        EskimoTown,
        Cave,
    }
}
