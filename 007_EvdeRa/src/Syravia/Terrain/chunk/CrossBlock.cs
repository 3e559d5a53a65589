/*
 * Block type drawn with only two faces, side 3 and side 2, whose textures are picked per block
 * from the left and right texture arrays by its data byte; every other side yields no surface.
 */
namespace Syravia.Terrain.chunk
{
	public class CrossBlock : BlockType
	{
		private short[] leftTextures;
		private short[] rightTextures;
		byte material;
		
		public CrossBlock(string name,
						  bool solid,
						  bool liquid,
						  bool diggable,
						  bool scoopable,
						  bool spawner,
						  BlockLight opacity,
						  BlockLight light,
						  byte material,
						  short[] leftTexture,
						  short[] rightTexture,
						  float strength,
						  float shovelstrength,
						  float axestrength,
						  float hammerstrength,
						  BlockType.DigSound digSound,
						  bool connectToFence)
			: base(name, solid, liquid, diggable, scoopable, spawner, opacity, light, material, -1, -1, strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
			// The base receives -1 for both textures, so these arrays are the only texture source.
			this.leftTextures = leftTexture;
			this.rightTextures = rightTexture;
			this.material = material;
		}

		/// <summary>
		/// Ignores topType, so these faces are never culled by the neighboring type.
		/// </summary>
		public override Surface GetSurface(BlockType topType, int side)
		{
			return Surface.Unknown;
		}

		public override Surface GetSurface(Chunk chunk, int x, int y, int z, int side)
		{
			// data indexes both arrays directly, so every data value in use needs an entry in
			// each.
			var data = chunk[x,y,z].data;
			if(side == 3) return new Surface(this.leftTextures[data], this.material);
			if(side == 2) return new Surface(this.rightTextures[data], this.material);
			return Surface.NONE;
		}
	}
}
