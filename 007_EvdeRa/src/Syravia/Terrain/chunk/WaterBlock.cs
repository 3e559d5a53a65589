namespace Syravia.Terrain.chunk
{
    /// <summary>Water: a liquid that can be scooped, not dug, and dims the light passing through it.</summary>
    public class WaterBlock : BlockType
    {
        public WaterBlock(string name)
            : base(name, false, true, false, true, false, true, new BlockLight(2, 2, 1, 2), Surface.LIQUIDMAT,
                0, 0, 0, 0, 0, 0, new BlockLight(0, 0, 0, 0), 2, 2f, 2f, 2f, 2f, DigSound.Liquid, false) {
        }
    }
}
