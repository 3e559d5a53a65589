/*
 * Declares a block type that hands every constructor argument unchanged to ColoredBlockType and
 * adds nothing of its own.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>A see-through colored block (leaves, glass, flowers): a colored block that is never interactive.</summary>
    public class TrColoredBlockType : ColoredBlockType
    {
        /// <summary>
        /// Arguments reach the base constructor in the same order: flags first, then opacity and
        /// material, six side textures, emitted light, physical material, four strengths, the dig
        /// sound and whether fences connect.
        /// </summary>
        public TrColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight opacity, byte material, short topTexture, short bottomTexture, short leftTexture, short rightTexture, short frontTexture, short backTexture,
            BlockLight light, int physicalMaterial, float strength, float shovelstrength, float axestrength, float hammerstrength,
            BlockType.DigSound digSound, bool connectToFence)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material,
                topTexture, bottomTexture, leftTexture, rightTexture, frontTexture, backTexture,
                light, physicalMaterial, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
        }
    }
}
