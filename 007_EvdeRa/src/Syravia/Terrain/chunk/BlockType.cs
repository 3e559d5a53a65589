/*
 * Describes one kind of terrain block: its physics and digging flags, tool strengths, emitted
 * light, opacity and per-face textures. Three constructors give three shapes: a six-textured cube,
 * a model reference, or a cross using only the left and right textures. The model and cross
 * constructors chain to the cube constructor and then override shape and visibility. Face lookups
 * go through GetSurface, which hides a face next to a culling or identical neighbour. Subclasses
 * can override the virtual members to vary surfaces, light or opacity by per-block data.
 */
namespace Syravia.Terrain.chunk {
	public class BlockType {
		public enum DigSound { None, Grass, Dirt, Stone, Sand, Wood, Snow, Glass, Ice, Iron, Liquid }
		public enum Shape { Cube, Model, Cross }

		public readonly bool solid;
		public readonly bool visible;
		public readonly bool liquid;
		public readonly bool diggable;
		public readonly bool scoopable;
		public readonly bool spawner;
		public readonly bool selfCull;
		public readonly int model;
		public readonly bool cullOthers;
		public readonly bool interactive;
		public readonly Shape shape;
		public readonly DigSound digSound;
		public readonly bool connectToFence;

		private readonly BlockLight opacity = BlockLight.OPAQUE;
		public readonly BlockLight light = new BlockLight(0, 0, 0, 0);
		public readonly string name = "None";
		public readonly int physicalMaterial;

		/// <summary>
		/// Indexed by side: 0 top, 1 bottom, 2 left, 3 right, 4 front, 5 back, as the cube
		/// constructor fills it.
		/// </summary>
		protected readonly Surface[] surfaces = new Surface[6];
		public readonly float strength = 2f;
		public readonly float shovelstrength = 2f;
		public readonly float axestrength = 2f;
		public readonly float hammerstrength = 2f;
		/// <summary>
		/// The only mutable field; no constructor here sets it.
		/// </summary>
		public byte id;

		public BlockType (string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, bool selfCull, BlockLight opacity, byte material,
			short topTexture, short bottomTexture, short leftTexture, short rightTexture, short frontTexture, short backTexture,
			BlockLight light, int physicalMaterial, float strength, float shovelstrength, float axestrength, float hammerstrength, DigSound digSound, bool connectToFence, bool interactive = false) {
			this.solid = solid;
			this.opacity = opacity;
			this.light = light;
			this.liquid = liquid;
			this.name = name;
			this.physicalMaterial = physicalMaterial;
			this.diggable = diggable;
			this.spawner = spawner;
			this.selfCull = selfCull;
			this.scoopable = scoopable;
			this.strength = strength;
			this.shovelstrength = shovelstrength;
			this.axestrength = axestrength;
			this.hammerstrength = hammerstrength;
			this.digSound = digSound;
			this.connectToFence = connectToFence;

			surfaces[0] = new Surface(topTexture, material);
			surfaces[1] = new Surface(bottomTexture, material);
			surfaces[2] = new Surface(leftTexture, material);
			surfaces[3] = new Surface(rightTexture, material);
			surfaces[4] = new Surface(frontTexture, material);
			surfaces[5] = new Surface(backTexture, material);

			this.interactive = interactive;

			shape = Shape.Cube;

			// Only fully opaque types hide their neighbours' faces; any lesser opacity leaves
			// those faces drawn.
			cullOthers = (opacity == BlockLight.OPAQUE);

			// A cube counts as visible if at least one of its six faces differs from Surface.NONE.
			foreach (var surface in surfaces)
				visible |= surface != Surface.NONE;
		}

		public BlockType(string name, int model, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, BlockLight opacity, BlockLight light,float strength,
			float shovelstrength, float axestrength, float hammerstrength, DigSound digSound, bool connectToFence = false)
			: this(name, solid, liquid, diggable, scoopable, spawner, false, opacity, 0, -1, -1, -1, -1, -1, -1, light, 1, strength, 
				shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
			this.model = model;
			shape = Shape.Model;
			visible = true;
		}

		public BlockType(string name, bool solid, bool liquid, bool diggable, bool scoopable, bool spawner, BlockLight opacity,
			BlockLight light, byte material, short leftTexture, short rightTexture,float strength,
			float shovelstrength, float axestrength, float hammerstrength, DigSound digSound, bool connectToFence = false)
			: this(name, solid, liquid, diggable, scoopable, spawner, false, opacity, material, -1, -1, leftTexture, rightTexture, -1, -1, light, 1, 
				strength, shovelstrength, axestrength, hammerstrength, digSound, connectToFence) {
			shape = Shape.Cross;
			visible = true;
		}

		public virtual short MainTexture { get { return surfaces[0].Texture; } }

		public virtual Surface GetSurface (BlockType topType, int side) {
			// Example: two adjacent blocks of the same type share no drawn face, and any face next
			// to an opaque type is hidden.
			if (topType.cullOthers || topType == this)
				return Surface.NONE;

			return surfaces[side];
		}

		/// <summary>
		/// Checks only the top face, so a negative top texture index means no particles.
		/// </summary>
		public bool HasParticles { get { return surfaces[0].Texture >= 0; } }

		public virtual Surface GetSurface (Chunk chunk, int x, int y, int z, int side) {
			// The base version always returns NONE, so position-aware surfaces come only from
			// overrides.
			return Surface.NONE;
		}

		public virtual Surface GetSurface(int side, byte data) {
			// Ignores data and checks against BlockTypes.None, so the face is hidden only if None
			// culls others or this type is None.
			return GetSurface(BlockTypes.None, side);
		}

		public virtual BlockLight getLight(byte data) {
			return light;
		}

		public virtual BlockLight getOpacity(byte data) {
			return opacity;
		}
	}
}
