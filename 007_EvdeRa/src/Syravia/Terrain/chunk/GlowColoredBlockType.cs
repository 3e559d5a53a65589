/*
 * A ColoredBlockType for glowing blocks, with no members of its own beyond the constructor.
 */
namespace Syravia.Terrain.chunk
{
    /// <summary>A colored block that gives off its light (torch, pumpkin head).</summary>
    public class GlowColoredBlockType : ColoredBlockType
    {
        /// <summary>
        /// Every argument is passed unchanged and in the same order to ColoredBlockType, so the
        /// light to give off is the light argument, which comes after the six face textures.
        /// </summary>
        public GlowColoredBlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull,
            BlockLight opacity, byte material, short topTexture, short bottomTexture, short leftTexture, short rightTexture, short frontTexture, short backTexture,
            BlockLight light, int physicalMaterial, float strength, float shovelstrength, float axestrength, float hammerstrength,
            BlockType.DigSound digSound, bool connectToFence, bool interactive)
            : base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, material,
                topTexture, bottomTexture, leftTexture, rightTexture, frontTexture, backTexture,
                light, physicalMaterial, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence, interactive) {
        }
    }
}
