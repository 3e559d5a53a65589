/*
 * Voxel value type, plus the face index constants and per-face direction tables. Block stores a
 * type id and a data byte; its light is computed from the type's table entry when it is built.
 * Block's properties look up BlockTypes.blocks by id on every access. Equality and hashing ignore
 * light.
 */
using System;
using UnityEngine;
using Syravia.MathLib;


namespace Syravia.Terrain.chunk {
	[System.Serializable]
	public struct Block{
		public readonly byte id;
		public readonly byte data;
		
		[System.NonSerialized] //light is derived from data
		public BlockLight light;

		/// <summary>
		/// Takes light as given, without consulting the type.
		/// </summary>
		public Block(BlockType type, byte data, BlockLight light) {
			id = type.id;
			this.data = data;
			this.light = light;
		}

		/// <summary>
		/// Data defaults to 0, and light is the type's default rather than getLight(0).
		/// </summary>
		public Block(BlockType type) {
			id = type.id;
			data = 0;
			light = type.light;
		}
		
		public Block(BlockType type, byte data) {
			id = type.id;
			this.data = data;
			light = type.getLight(data);
		}
		
		/// <summary>
		/// The MOBTypes value is stored as its byte value, so it must fit in a byte.
		/// </summary>
		public Block(BlockType type, MOBTypes data) {
			id = type.id;
			this.data = (byte)data;
			light = type.getLight((byte)data);
		}

		/// <summary>
		/// id must index BlockTypes.blocks; the light comes from that entry's getLight(data).
		/// </summary>
		public Block(byte id, byte data) {
			this.id = id;
			this.data = data;
			light = BlockTypes.blocks[id].getLight(data);
		}
		
		public BlockType type { get {
			return BlockTypes.GetBlockType (id);
		} }
		public bool IsSolid { get {
			return BlockTypes.blocks[id].solid;
		} }
		public BlockLight Opacity { get {
			return BlockTypes.blocks[id].getOpacity(data);
		} }
		public bool IsLiquid { get {
			return BlockTypes.blocks[id].liquid;
		} }
		
		public override bool Equals(System.Object ob) {
			if (ob is Block) {
				Block other = (Block)ob;
				return id == other.id && data == other.data;
			}
			return false;
		}

		public override int GetHashCode() {
			// The hash is id * 31 + data * 511; for example id 2 and data 1 give 62 + 511 = 573.
			return id * 31 + data * 511;
		}

		public static bool operator== (Block v1, Block v2) {
			return v1.id == v2.id && v1.data == v2.data;
		}

		public static bool operator!= (Block v1, Block v2) {
			return v1.id != v2.id || v1.data != v2.data;
		}
	}
	
	/// <summary>
	/// The face constants are also the indices into every table below. They pair UP/DOWN with ±y,
	/// WEST/EAST with ∓x, and SOUTH/NORTH with ∓z.
	/// </summary>
	public static class BlockFace{
		public const int UP = 0;
		public const int DOWN = 1;
		public const int WEST = 2;
		public const int EAST = 3;
		public const int SOUTH = 4;
		public const int NORTH = 5;
		
		public static readonly Vector3i[] normal = {
			new Vector3i( 0,  1,  0),
			new Vector3i( 0, -1,  0),
			new Vector3i(-1,  0,  0),
			new Vector3i( 1,  0,  0),
			new Vector3i( 0,  0, -1),
			new Vector3i( 0,  0,  1)
		};
		
		public static readonly Vector3[] normalf = {
			new Vector3(0, 1, 0), new Vector3(0, -1, 0), new Vector3(-1, 0, 0),
			new Vector3(1, 0, 0), new Vector3(0, 0, -1), new Vector3(0, 0, 1)
		};
		
		/// <summary>
		/// Each face's entry in tangent and binormal gives two in-plane axes of that face, in
		/// face-constant order.
		/// </summary>
		public static readonly Vector3i[] tangent = {
			new Vector3i(1, 0,  0), new Vector3i(-1, 0,  0), new Vector3i(0, 0, -1),
			new Vector3i(0, 0,  1), new Vector3i( 1, 0,  0), new Vector3i(-1, 0,  0)
		};
		
		public static readonly Vector4[] tangentf = {
			new Vector4( 1.0f,  0.0f,  0.0f,  1.0f), new Vector4(-1.0f,  0.0f,  0.0f,  1.0f),
			new Vector4( 0.0f,  0.0f,  1.0f,  1.0f),
			new Vector4( 0.0f,  0.0f, -1.0f,  1.0f), new Vector4(-1.0f,  0.0f,  0.0f,  1.0f),
			new Vector4( 1.0f,  0.0f,  0.0f,  1.0f)
		};
		
		public static readonly Vector3i[] binormal = {
			new Vector3i(0, 0, 1), new Vector3i(0, 0, 1), new Vector3i(0, 1, 0),
			new Vector3i(0, 1, 0), new Vector3i(0, 1, 0), new Vector3i(0, 1, 0)
		};
	}
}
