/*
 * A BlockType for cross-shaped glowing blocks; it adds no behaviour of its own and only fixes one
 * constructor argument.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>A cross-shaped block that gives off its light (candle).</summary>
    public class GlowBlockType : BlockType
    {
        /// <summary>
        /// Every argument goes to BlockType in the same order, and false is passed as the last one.
        /// </summary>
        public GlowBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, BlockLight opacity,
            BlockLight light, byte material, short leftTexture, short rightTexture, float strength,
            float shovelstrength, float axestrength, float hammerstrength, DigSound digSound)
            : base(name, solid, liquid, diggable, scoopable, spawner, opacity, light, material, leftTexture, rightTexture,
                strength, shovelstrength, axestrength, hammerstrength, digSound, false) {
        }
    }
}
