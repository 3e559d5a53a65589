using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// Packs what a block's data byte holds; a model block keeps its facing (a BlockFace index) in the low three bits,
    /// a dyed block its pigments: red, yellow and blue, 0 to 3 each, in two bits apiece (red highest, blue lowest).
    /// </summary>
    public static class RYBUtil
    {
        /// <summary>
        /// A hue (data &amp; 63: two bits each of red, yellow, blue paint) as a 12-bit RGB code, four bits a
        /// channel; no paint is white, all three full is near black (the RYB colour cube).
        /// </summary>
        public static readonly int[] RGBEnc2 = new int[64];

        static RYBUtil()
        {
            float[,] cube = { { 1, 1, 1 }, { 0.163f, 0.373f, 0.6f }, { 1, 1, 0 }, { 0, 0.66f, 0.2f },
                              { 1, 0, 0 }, { 0.5f, 0, 0.5f }, { 1, 0.5f, 0 }, { 0.2f, 0.094f, 0 } };
            for (int h = 0; h < 64; h++)
            {
                float r = (h >> 4) / 3f, y = ((h >> 2) & 3) / 3f, b = (h & 3) / 3f;
                int code = 0;
                for (int c = 0; c < 3; c++)
                {
                    float v = 0;
                    for (int corner = 0; corner < 8; corner++)
                        v += cube[corner, c] * ((corner & 4) != 0 ? r : 1 - r) * ((corner & 2) != 0 ? y : 1 - y) * ((corner & 1) != 0 ? b : 1 - b);
                    code = (code << 4) | Mathf.RoundToInt(v * 15);
                }
                RGBEnc2[h] = code;
            }
        }

        /// <summary>
        /// A vertex colour: each light channel (a sum of four corner lights, below 64) times four, with
        /// the face normal's x, y, z (plus one) in the low two bits of r, g, b.
        /// </summary>
        public static Color32 Pack(Color32 light, int nx, int ny, int nz)
        {
            return new Color32((byte)((light.r << 2) | (nx + 1)), (byte)((light.g << 2) | (ny + 1)),
                (byte)((light.b << 2) | (nz + 1)), (byte)(light.a << 2));
        }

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
