/*
 * Stores a chunk's 32,768 blocks as a run-length list of (id, data, length) entries ordered y
 * fastest, then z, then x, and writes and reads it as a run count followed by four bytes per run.
 * Single-block writes through the indexer rebuild the whole list in a static scratch buffer shared
 * by all instances, merging runs with equal id and data, and set dirty when the content changed.
 * DecompressInto expands the runs back into a block array in the same order.
 */
using System;
using System.IO;
using UnityEngine;

namespace Syravia.Terrain.chunk {
	public class ChunkPersistence {
		private const ushort TotalBlocks = Chunk.SizeX * Chunk.SizeY * Chunk.SizeZ;
		
		public bool dirty = false;
		
		private BlockRun[] runs;
		
		/// <summary>
		/// A new chunk is one Unknown run covering every block.
		/// </summary>
		public ChunkPersistence() {
			this.runs = new BlockRun[1]{ new BlockRun() { id = BlockTypes.Unknown.id, length = TotalBlocks } };
		}
		
		private ChunkPersistence(BlockRun[] buffer, int count) {
			this.runs = new BlockRun[count];
			Array.Copy(buffer, this.runs, count);
		}
		
		private static BlockRun[] buffer = new BlockRun[TotalBlocks];
		private static ushort bufferIndex = 0;
		
		public void Serialize(BinaryWriter writer) {
			writer.Write ((ushort)runs.Length);
			for(int i = 0; i < runs.Length; i++) {
				writer.Write (runs[i].length);
				writer.Write (runs[i].id);
				writer.Write (runs[i].data);
			}
		}
		
		/// <summary>
		/// Bad input does not throw: a run count above the block total, or lengths that do not add
		/// up to exactly 32,768, give the all-Unknown default.
		/// </summary>
		public static ChunkPersistence Deserialize(BinaryReader reader) {
			ushort num_runs = reader.ReadUInt16();
			if(num_runs > TotalBlocks) {
				// invalid input
				return new ChunkPersistence();
			}
			
			ushort total = 0;
			for(int i = 0; i < num_runs; ++i) {
				ushort length = reader.ReadUInt16();
				byte bt = reader.ReadByte();
				byte bd = reader.ReadByte();
				buffer[i] = new BlockRun() { id = bt, data = bd, length = length };
				total += length;
			}
			
			return total == TotalBlocks 
					? new ChunkPersistence(buffer, num_runs) 
					: new ChunkPersistence(); // invalid input
		}
		
		/// <summary>
		/// Zero-length runs are dropped and a run matching the previous id and data extends it, so
		/// splitting and rejoining a run leaves no seams.
		/// </summary>
		private static void AddToBuffer(BlockRun blockRun) {
			if(blockRun.length == 0) return;
			if(bufferIndex == 0) {
				buffer[bufferIndex] = blockRun;
				bufferIndex++;
			} else {
				BlockRun prev = buffer[bufferIndex - 1];
				if(prev.id == blockRun.id && prev.data == blockRun.data) {
					buffer[bufferIndex-1] = new BlockRun(){
						id=      prev.id, 
						data=    prev.data, 
						length = (ushort)(prev.length + blockRun.length)
					};
				} else {
					buffer[bufferIndex] = blockRun;
					bufferIndex++;
				}
			}
		}
		
		public Block this [int x, int y, int z] {
			set {
				// Same order as DecompressInto: y + 32z + 1024x, so (x 1, y 2, z 3) gives 2 + 96 +
				// 1024 = 1122.
				int position = y + (z << Chunk.LogSizeY) + (x << (Chunk.LogSizeY + Chunk.LogSizeZ));
				bufferIndex = 0;
				
				// find runs
				ushort curr = 0; int i = 0;
				for(;curr + runs[i].length <= position; curr += runs[i].length, ++i) {
					AddToBuffer(runs[i]);
				}
				
				// curr <= position < curr + runs[idx].length
				BlockRun target = runs[i];
				// The run holding position splits into prefix, new block and suffix: [A×10, B×5]
				// with position 12 set to C becomes [A×10, B×2, C×1, B×2].
				AddToBuffer(new BlockRun(){id=target.id, data=target.data, length=(ushort)(position-curr)});
				AddToBuffer(new BlockRun(){id=value.id, data=value.data, length=1});
				AddToBuffer(new BlockRun(){id=target.id, data=target.data, length=(ushort)(target.length-(position-curr)-1)});
				
				// Writing the value already stored merges the three pieces back into the original
				// run, so the last buffered run equals target and dirty is not raised.
				BlockRun lastBuffer = buffer[bufferIndex-1];
				this.dirty |= !(
				              	lastBuffer.id     == target.id
				            && lastBuffer.data   == target.data
				            && lastBuffer.length == target.length
				            );
				
				i += 1;
				while(i < runs.Length) AddToBuffer(runs[i++]);
				// The array is reallocated only when the run count changed; otherwise it is
				// overwritten in place.
				if(bufferIndex != runs.Length) runs = new BlockRun[bufferIndex];
				Array.Copy(buffer, runs, bufferIndex);
			}
		}
		
		internal struct BlockRun {
			internal byte id;
			internal byte data;
			internal ushort length;
		}
		
		/// <summary>
		/// Yields blocks one at a time in storage order, with no end check, so callers read at most
		/// 32,768 blocks.
		/// </summary>
		public class Iterator {
			private ChunkPersistence parent;
			private int runIndex, withinRunIndex;
			
			internal Iterator(ChunkPersistence parent) {
				this.parent = parent;
			}
			
			public Block next() {
				Block blk = new Block(BlockTypes.GetBlockType(this.parent.runs[this.runIndex].id), this.parent.runs[this.runIndex].data);
				++withinRunIndex;
				if(withinRunIndex >= this.parent.runs[this.runIndex].length) {
					withinRunIndex = 0;
					this.runIndex += 1;
				}
				return blk;
			}
		}
		
		/// <summary>
		/// Nesting x, z, y matches the indexer's linear order; x1, y1, z1 offset the writes into a
		/// possibly larger array.
		/// </summary>
		public void DecompressInto(Block[,,] blocks, int x1, int y1, int z1) {
			var reader = this.iterator();
			Debug.Log (string.Format ("decompress into ({0}, {1}, {2})", x1, y1, z1));
			// 0-indexed
			for (int x = 0; x < Chunk.SizeX; x++) {
				for (int z = 0; z < Chunk.SizeZ; z++) {
					for (int y = 0; y < Chunk.SizeY; y++) {
						var blk = reader.next ();
						blocks [x + x1, y + y1, z + z1] = blk;
					}
				}
			}
		}

		public Iterator iterator() {
			return new Iterator(this);
		}
	}
}
