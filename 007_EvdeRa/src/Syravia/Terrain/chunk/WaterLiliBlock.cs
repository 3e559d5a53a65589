namespace Syravia.Terrain.chunk
{
    /// <summary>A water lily that spawns creatures: see-through, not solid, one texture on every side.</summary>
    public class WaterLiliBlock : BlockType
    {
        public WaterLiliBlock(string name, short texture, byte material)
            : base(name, false, false, true, false, true, true, BlockLight.TRANSPARENT, material,
                texture, texture, texture, texture, texture, texture, new BlockLight(0, 0, 0, 0), 2, 2f, 2f, 2f, 2f, DigSound.Grass, false) {
        }
    }
}
