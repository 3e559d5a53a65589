namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// Packs what a block's data byte holds; a model block keeps its facing (a BlockFace index) in the low three bits,
    /// a dyed block its pigments: red, yellow and blue, 0 to 3 each, in two bits apiece (red highest, blue lowest).
    /// </summary>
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

        public static byte getR(byte data) { return (byte)((data >> 4) & 0x03); }

        public static byte getY(byte data) { return (byte)((data >> 2) & 0x03); }

        public static byte getB(byte data) { return (byte)(data & 0x03); }

        public static byte getRYB(byte r, byte y, byte b) { return (byte)((r << 4) | (y << 2) | b); }
    }
}
