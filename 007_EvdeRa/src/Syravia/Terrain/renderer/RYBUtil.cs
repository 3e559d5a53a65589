namespace Syravia.Terrain.renderer
{
    /// <summary>Packs what a block's data byte holds; a model block keeps its facing (a BlockFace index) in the low three bits.</summary>
    public static class RYBUtil
    {
        public static int getFace(byte data)
        {
            return data & 0x07;
        }

        public static byte setFace(byte data, int face)
        {
            return (byte)((data & ~0x07) | (face & 0x07));
        }
    }
}
