/*
 * Air block type whose light depends on its data byte. Data 0, 1 and 2 pick fixed presets; any
 * other value falls back to the type's default light.
 */
using UnityEngine;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk {
	public class AirBlock : BlockType {
		public const byte REGULAR = 0;
		public const byte SUN = 1;
		public const byte HELL = 2;
		
		readonly BlockLight regularLight = new BlockLight(0,0,0,0);
		readonly BlockLight sunLight = new BlockLight(0,0,0,BlockLight.MAX);
		readonly BlockLight hellLight = new BlockLight(6,4,0,0);
		
		public AirBlock(string name) : base(name, false, false, false, false, false, true, BlockLight.TRANSPARENT, Surface.OPAQUEMAT, -1, -1, -1, -1, -1, -1, new BlockLight(0,0,0,0), 0, 1, 1, 1, 1, DigSound.None, false, false) {}
		
		public override BlockLight getLight(byte data) {
			switch (data) {
				case REGULAR: return regularLight;
				case SUN: return sunLight;
				case HELL: return hellLight;
				// Data values outside the three presets fall back to the light passed to the base
				// constructor.
				default: return light;
			}
		}
	}
}
