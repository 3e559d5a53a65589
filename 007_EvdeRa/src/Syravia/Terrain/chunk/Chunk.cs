/*
 * Holds one 32×32×32 cube of blocks at a world origin, linked to up to 26 surrounding chunks so
 * that reads and writes can use local coordinates from -32 to 63 on each axis and land in
 * whichever neighbor covers them. link, linkOneWay and unlink keep the 3×3×3 neighbor grid and
 * NeighborCount consistent on both sides, and flag the chunk dirty when a face neighbor appears.
 * updateBlock is the edit path: it changes the block, the spawner set, the ChunkPersistence runs
 * and the X and Z run-length tables together, and reports which faces touch a loaded neighbor. The
 * run-length and light accessors fall back to shared Unknown or dark rows where no data is loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Syravia.Logger;

using Syravia.MathLib;
using Syravia.Terrain.util;

namespace Syravia.Terrain.chunk
{
	public class Chunk {
		public static readonly Vector3i LogSize = new Vector3i(LogSizeX, LogSizeY, LogSizeZ);
		public static readonly Vector3i Size = new Vector3i(SizeX, SizeY, SizeZ);
		public const int LogSizeX = 5;
		public const int LogSizeY = 5;
		public const int LogSizeZ = 5;
		public const int SizeX = 1 << LogSizeX;
		public const int SizeY = 1 << LogSizeY;
		public const int SizeZ = 1 << LogSizeZ;
		/// <summary>
		/// Max is the largest local index per axis, 31; the masks turn a local coordinate into an
		/// index inside the chunk that owns it, e.g. 40 &amp; 31 = 8 and -1 &amp; 31 = 31.
		/// </summary>
		public static readonly Vector3i Max = new Vector3i (MaskX, MaskY, MaskZ);
		public const int MaskX = SizeX - 1;
		public const int MaskY = SizeY - 1;
		public const int MaskZ = SizeZ - 1;

		private static readonly ILog log = LogManager.GetLogger (typeof(Chunk));

		/// <summary>
		/// Shared table filled with the Unknown id; its first row is returned by the run-length
		/// lookups for a missing neighbor.
		/// </summary>
		public static RLE3D unknown = new RLE3D (Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ, BlockTypes.Unknown.id);
		private static RLE3D.Row _unknownRun = unknown [0, 0];
		/// <summary>
		/// Dark-filled counterpart whose first row stands in wherever light data is absent.
		/// </summary>
		private static LightRLE3D darkRLE = new LightRLE3D (Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ, BlockLight.DARK);
		private static LightRLE3D.Row _darkRun = darkRLE[0,0];
		
		internal Block[,,] blocks = new Block[Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ];
		public ChunkPersistence persistence;
		public bool dirty = true;
		public bool dirtyLight = true;
		public bool empty = true;
		/// <summary>
		/// Slot [dx+1, dy+1, dz+1] holds the chunk at offset (dx, dy, dz), or null when not loaded;
		/// the center slot holds this chunk.
		/// </summary>
		internal Chunk[,,] neighbors = new Chunk[3,3,3];
		internal Dictionary<Vector3i, Block> prevs = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		/// <summary>
		/// World position of the chunk's first block in block units; updateBlock logs these shifted
		/// right by 5 as chunk coordinates.
		/// </summary>
		public readonly int wx;
		public readonly int wy;
		public readonly int wz;
		private HashSet<Vector3i> _spawners;
		public HashSet<Vector3i> Spawners
		{
			get { return _spawners; }
		}
		/// <summary>
		/// Accumulates the faces on which linkOneWay has filled an empty neighbor slot.
		/// </summary>
		public ChunkSide dirtyNeighbor;
		public ChunkSide visibleSide;
		public readonly RLE3D runLengthX = null;
		public readonly RLE3D runLengthZ = null;
		private LightRLE3D lightRLX = null;
		internal ChunkSide affectedSide;

		public Vector3i Origin{
			get{
				return new Vector3i(this.wx, this.wy, this.wz);
			}
		}
		/// <summary>
		/// Number of non-null slots in neighbors, this chunk included: 1 when isolated, 27 when
		/// fully surrounded.
		/// </summary>
		internal int NeighborCount { get; set; }
		public Chunk(int wx, int wy, int wz, Block[,,] blocks, RLE3D runLengthX, RLE3D runLengthZ, LightRLE3D lightRLX, HashSet<Vector3i> spawners, ChunkPersistence persistence) {
			this.blocks = blocks;
			this.wx = wx;
			this.wy = wy;
			this.wz = wz;
			this.runLengthX = runLengthX;
			this.runLengthZ = runLengthZ;
			this.lightRLX = lightRLX;
			this.neighbors[1,1,1]=this;
			this.NeighborCount = 1;
			this._spawners = spawners;
			this.persistence = persistence;
		}
		
		/// <summary>
		/// Links both ways: the other chunk sees this one at the negated offset, so (1,0,0) here is
		/// (-1,0,0) there; passing null clears only this side.
		/// </summary>
		internal void link(int lcx, // local chunk offset
		                   int lcy, // local chunk offset
		                   int lcz, // local chunk offset
		                   Chunk chunk) {
			this.linkOneWay(lcx, lcy, lcz, chunk);
			if (chunk != null) {
				chunk.linkOneWay(-lcx, -lcy, -lcz, this);
			}
		}
		
		/// <summary>
		/// Only the six face offsets map to a side; edges and corners, with two or three nonzero
		/// components, and the center give None.
		/// </summary>
		private static ChunkSide GetChunkSide(int lcx,
		                                      int lcy, 
		                                      int lcz) {
			if (Math.Abs (lcx) + Math.Abs (lcy) + Math.Abs (lcz) != 1) {
				return ChunkSide.None;
			}
			if (lcx > 0) return ChunkSide.East;
			else if (lcx < 0) return ChunkSide.West;
			else if (lcy > 0) return ChunkSide.Up;
			else if (lcy < 0) return ChunkSide.Down;
			else if (lcz > 0) return ChunkSide.North;
			else if (lcz < 0) return ChunkSide.South;
			else return ChunkSide.None;
		}
		
		internal void linkOneWay(int lcx, // local chunk offset
		                         int lcy, // local chunk offset
		                         int lcz, // local chunk offset
		                         Chunk chunk) {
			var old = this.neighbors[lcx + 1, lcy + 1, lcz + 1];
			// Count and dirty flags change only on null-to-chunk and chunk-to-null transitions, so
			// swapping one chunk for another keeps NeighborCount as it was.
			if (old == null && chunk != null) {
				var side = GetChunkSide (lcx, lcy, lcz);
				if (side != ChunkSide.None) {
					this.dirtyNeighbor |= side;
					this.dirty = true;
				}
				this.NeighborCount += 1;
			} else if (chunk == null && old != null) {
				this.NeighborCount -= 1;
			}
			this.neighbors[lcx + 1, lcy + 1, lcz + 1] = chunk;
		}
		
		internal void unlink() {
			for (int x = -1; x < 2; x += 1) {
				for (int y = -1; y < 2; y += 1) {
					for (int z = -1; z < 2; z += 1) {
						var c = this.neighbors[x + 1, y + 1, z + 1];
						if (c != null) {
							c.linkOneWay(-x, -y, -z, null);
							this.neighbors[x + 1, y + 1, z + 1] = null;
						}
					}
				}
			}
			// The loop also cleared the center slot, which held this chunk, so it is restored and
			// the count reset to 1.
			this.neighbors[1,1,1] = this;
			this.NeighborCount = 1;
		}
		
		/// <summary>
		/// Row (ly, lz) may lie in a neighbor above, below or beside on Z; the shift picks the slot
		/// (-1 gives 0, 32 gives 2) and the mask the row inside it.
		/// </summary>
		internal RLE3D.Row getRunLengthX(int ly, int lz) {
			var cy = (ly >> LogSizeY) + 1;
			var cz = (lz >> LogSizeZ) + 1;
			var c = this.neighbors[1, cy, cz];
			if (null == c) return _unknownRun;
			return c.runLengthX[ly & Chunk.MaskY, lz & Chunk.MaskZ];
		}
		
		internal RLE3D.Row getRunLengthZ(int lx, int ly) {
			var cx = (lx >> LogSizeX) + 1;
			var cy = (ly >> LogSizeY) + 1;
			var c = this.neighbors[cx, cy, 1];
			if (null == c) return _unknownRun;
			return c.runLengthZ[lx & Chunk.MaskX, ly & Chunk.MaskY];
		}
		
		/// <summary>
		/// loaded is false, with the shared dark row returned, both for a missing neighbor and for
		/// one whose light table was reset.
		/// </summary>
		internal LightRLE3D.Row getLightRL(int lx, int ly, int lz, out bool loaded) {
			var cx = (lx >> LogSizeX) + 1;
			var cy = (ly >> LogSizeY) + 1;
			var cz = (lz >> LogSizeZ) + 1;
			var c = this.neighbors[cx, cy, cz];
			if (null == c ||
			     c.lightRLX == null) {
				loaded = false;
				return _darkRun;
			}
			loaded = true;
			return c.lightRLX[ly & Chunk.MaskY, lz & Chunk.MaskZ];
		}
		
		internal Chunk GetNeighbor (int cx, int cy, int cz) {
			return neighbors [cx + 1, cy + 1, cz + 1];
		}
		
		/// <summary>
		/// No masking or neighbor lookup here, so ly and lz must already be in 0..31.
		/// </summary>
		internal LightRLE3D.Row getLightRL (int ly, int lz, out bool loaded) {
			
			if (lightRLX == null) {
				loaded = false;
				return _darkRun;
			}
			else {
				loaded = true;
				return this.lightRLX[ly, lz];
			}
		}

		internal void ResetLightRL() {
			this.lightRLX = null;
		}

		public void ResetRuns() {
			this.runLengthX.Reset ();
			this.runLengthZ.Reset ();
		}
		
		/// <summary>
		/// Each local coordinate must lie in -32..63; outside that an error is logged, and both
		/// out-of-range and unloaded positions read as a new Unknown block.
		/// </summary>
		public Block this[int lx, int ly, int lz] {
			get {
				var cx = (lx >> Chunk.LogSizeX) + 1;
				var cy = (ly >> Chunk.LogSizeY) + 1;
				var cz = (lz >> Chunk.LogSizeZ) + 1;
				if(cx < 0 || cy < 0 || cz < 0 
				   || cx > 2 || cy > 2 || cz > 2){
					log.ErrorFormat("Invalid local address {0},{1},{2}, ", lx, ly, lz);
					return new Block(BlockTypes.Unknown);
				}
				var c = this.neighbors[cx, cy, cz];
				if (c == null) {
					return new Block(BlockTypes.Unknown);
				}
				lx = lx & Chunk.MaskX;
				ly = ly & Chunk.MaskY;
				lz = lz & Chunk.MaskZ;
				return c.blocks[lx, ly, lz];
			}
			// Routes the write like the getter and flags the owning chunk dirty; coordinates must
			// stay in -32..63, and writes to unloaded neighbors are dropped.
			internal set {
				var cx = (lx >> Chunk.LogSizeX) + 1;
				var cy = (ly >> Chunk.LogSizeY) + 1;
				var cz = (lz >> Chunk.LogSizeZ) + 1;
				var c = this.neighbors[cx, cy, cz];
				if (c == null) {
					return;
				}
				c.dirty = true;
				c.blocks[lx & Chunk.MaskX, ly & Chunk.MaskY, lz & Chunk.MaskZ] = value;
			}
		}
		
		/// <summary>
		/// Changes only the light field of the stored block, leaving run-length tables and
		/// persistence as they are.
		/// </summary>
		internal void setLight(int lx, int ly, int lz, BlockLight light) {
			var cx = (lx >> Chunk.LogSizeX) + 1;
			var cy = (ly >> Chunk.LogSizeY) + 1;
			var cz = (lz >> Chunk.LogSizeZ) + 1;
			var c = this.neighbors[cx, cy, cz];
			if (c == null) {
				return;
			}
			c.dirty = true;
			c.blocks[lx & Chunk.MaskX, ly & Chunk.MaskY, lz & Chunk.MaskZ].light = light;
		}
		
		/// <summary>
		/// Coordinates are within this chunk, 0..31, with no neighbor routing. Returns the old
		/// block; affected gets a flag for each boundary face with a loaded neighbor, e.g. lx = 0
		/// with a west neighbor sets West and marks that neighbor dirty.
		/// </summary>
		internal Block updateBlock(int lx, int ly, int lz, Block block, out ChunkSide affected) {
			log.InfoFormat ("Updated block {0},{1},{2} from chunk {3},{4},{5}", 
			                lx, ly, lz,
			                wx >> LogSizeX, wy >> LogSizeY, wz >> LogSizeZ);
			var oldBlock = this.blocks[lx, ly, lz];
			// The spawner set is rebuilt as a copy and swapped in at the end, so a set read
			// earlier from Spawners keeps its old contents.
			var spawners = new HashSet<Vector3i>(this._spawners, new Vector3iEqualityComparer());
			if (oldBlock.type.spawner) {
				spawners.Remove(new Vector3i(lx, ly, lz));
			}
			affected = ChunkSide.None;
			this.blocks [lx, ly, lz] = block;
			if (block.type.spawner) {
				spawners.Add(new Vector3i(lx, ly, lz));
			}
			this.dirty = true;
			persistence [lx, ly, lz] = block;
			
			if (lx == 0
			    && neighbors [0, 1, 1] != null) {
				neighbors [0, 1, 1].dirty = true;
				affected |= ChunkSide.West;
			}
			if (lx == (Chunk.SizeX - 1)
			    && neighbors [2, 1, 1] != null) {
				neighbors [2, 1, 1].dirty = true;
				affected |= ChunkSide.East;
			}
			
			if (ly == 0
			    && neighbors [1, 0, 1] != null) {
				neighbors [1, 0, 1].dirty = true;
				affected |= ChunkSide.Down;
			}
			
			if (ly == (Chunk.SizeY - 1)
			    && neighbors [1, 2, 1] != null) {
				neighbors [1, 2, 1].dirty = true;
				affected |= ChunkSide.Up;
			}
			
			if (lz == 0
			    && neighbors [1, 1, 0] != null) {
				neighbors [1, 1, 0].dirty = true;
				affected |= ChunkSide.South;
			}
			if (lz == (Chunk.SizeZ - 1)
			    && neighbors [1, 1, 2] != null) {
				neighbors [1, 1, 2].dirty = true;
				affected |= ChunkSide.North;
			}

			// Each table is addressed with its run axis last: runLengthX as (ly, lz, lx),
			// runLengthZ as (lx, ly, lz).
			this.runLengthX[ly, lz, lx] = block.id;
			this.runLengthZ[lx, ly, lz] = block.id;

			// empty only moves from true to false here: any visible block clears it, and removing
			// blocks never sets it again.
			this.empty = this.empty && !block.type.visible;
			log.InfoFormat ("Chunk is empty? {0}", this.empty);
			this._spawners = spawners;
			return oldBlock;
		}
		/// <summary>
		/// Identity is the world origin alone, which GetHashCode also uses, so two chunk objects at
		/// the same position compare equal.
		/// </summary>
		public override bool Equals (object obj)
		{
			var other = obj as Chunk;
			if (other == null) {
				return false;
			}
			return this.wx == other.wx
				&& this.wy == other.wy
					&& this.wz == other.wz;
		}
		
		public override int GetHashCode ()
		{
			return this.wx + this.wy * 31 + this.wz * 77;
		}
	}
}
