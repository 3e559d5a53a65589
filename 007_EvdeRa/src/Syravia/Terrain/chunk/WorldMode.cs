/*
 * Names the world modes; an in-memory world starts in Survival.
 */
namespace Syravia.Terrain.chunk
{
    public enum WorldMode
    {
        Creative,
        Survival,
        Easy,
        Hardcore,
        Mines,
        SimpleTerrian,
        Normal,
    }
}
