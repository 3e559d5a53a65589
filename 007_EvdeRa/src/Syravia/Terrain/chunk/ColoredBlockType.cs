/*
 * Block type whose faces are tinted by the block's data byte: the constructors pass their
 * arguments straight to BlockType, and the surface lookups take the base surface for a side and
 * set its Hue from that byte.
 */
namespace Syravia.Terrain.chunk
{
	public class ColoredBlockType : BlockType
	{
		public ColoredBlockType(string name,
								bool solid,
								bool liquid,
								bool diggable,
								bool scoopable,
								bool spawner,
								bool selfCull,
								BlockLight opacity,
								byte material,
							 	short topTexture,
							 	short bottomTexture,
							 	short leftTexture,
							 	short rightTexture,
							 	short frontTexture,
							 	short backTexture,
							 	BlockLight light,
								int physicalMaterial,
								float strength,
								float shovelstrength,
								float axestrength,
								float hammerstrength,
								BlockType.DigSound digSound,
								bool connectToFence,
								bool interactive = false)
			: base(name, solid, liquid, diggable, scoopable, spawner, selfCull, opacity, 
				material, 
				topTexture, bottomTexture, leftTexture, rightTexture, frontTexture, backTexture, 
				light,
				physicalMaterial,
				strength,
				shovelstrength,
				axestrength,
				hammerstrength,
				digSound,
				connectToFence,
				interactive){
		}

		/// <summary>
		/// Model-based variant; every argument goes unchanged to the matching BlockType
		/// constructor.
		/// </summary>
		public ColoredBlockType(string name,
								int model,
								bool solid,
								bool liquid,
								bool diggable,
								bool scoopable,
								bool spawner,
								BlockLight opacity,
								BlockLight light,
								float strength,
								float shovelstrength,
								float axestrength,
								float hammerstrength,
								BlockType.DigSound digSound,
								bool connectToFence)
			: base(name, model, solid, liquid, diggable, scoopable, spawner, opacity, light, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
		}

		/// <summary>
		/// Variant with one left and one right texture instead of six faces; arguments are
		/// forwarded unchanged.
		/// </summary>
		public ColoredBlockType(string name,
								bool solid,
								bool liquid,
								bool diggable,
								bool scoopable,
								bool spawner,
								BlockLight opacity,
								BlockLight light,
								byte material, 
								short leftTexture,
								short rightTexture,
								float strength,
								float shovelstrength,
								float axestrength,
								float hammerstrength,
								BlockType.DigSound digSound,
								bool connectToFence)
			: base(name, solid, liquid, diggable, scoopable, spawner, opacity, light, material, leftTexture, rightTexture, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
		}

		/// <summary>
		/// Since &amp;&amp; binds tighter than ||, the face is hidden when topType culls others, or
		/// when it is this same type and selfCull is set; otherwise the result is Unknown.
		/// </summary>
		public override Surface GetSurface(BlockType topType, int side)
		{
			return topType.cullOthers
				|| topType == this && selfCull
				? Surface.NONE
				: Surface.Unknown;
		}

		/// <summary>
		/// Reads data through the chunk indexer, so x, y, z may reach into a linked neighbor within
		/// -32..63.
		/// </summary>
		public override Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
		{
			Surface s = surfaces[side];
			s.Hue = chunk[x,y,z].data;
			return s;
		}

		/// <summary>
		/// Variant taking the data byte directly instead of reading it from a chunk.
		/// </summary>
		public override Surface GetSurface(int side, byte data)
		{
			Surface s = surfaces[side];
			s.Hue = data;
			return s;
		}
	}
}
