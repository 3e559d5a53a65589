/*
 * Keeps a structure's blocks as vertical run-length columns: one run list for all columns plus a
 * table giving, for each (x, z) column, the index of its lowest run, so a column can be read
 * without walking the others. It is built from a Structure or read from a binary stream, written
 * back by Serialize, and stamped into a chunk-sized block array by Place. Place uses
 * StructSpace2ChunkSpace and ChunkSpace2StructSpace to clip the structure against the chunk under
 * a quarter-turn rotation and optional X and Z mirroring, turns the facing of model blocks to
 * match, and leaves existing blocks wherever a run is Unknown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

using Syravia.MathLib;
using Syravia.Terrain.renderer;

namespace Syravia.Terrain.chunk {
	// here we save memory by caching all needed informations
	public class CompressedStructure {
		private readonly ChunkPersistence.BlockRun[] runs;
		/// <summary>
		/// Entry [x - min.X, z - min.Z] is the index in runs of that column's lowest run.
		/// </summary>
		private readonly ushort[,] runIndex;
		private readonly Vector3i _min, _max;
		
		public CompressedStructure (Structure structure)
		{
			List<ChunkPersistence.BlockRun> tmpRuns = new List<ChunkPersistence.BlockRun>();
			
			this._min = structure.min;
			this._max = structure.max;
			
			// Bounds are half-open, with max excluded on every axis, so the table has (max.X -
			// min.X) × (max.Z - min.Z) entries.
			runIndex = new ushort[_max.X - _min.X, _max.Z - _min.Z];
			
			// some structures have zero width
			// this will prevent them from crashing
			if(structure.max.X == structure.min.X) {
				runs = tmpRuns.ToArray();
				return;
			}
			
			// With length 0, a matching first block just raises it to 1 and a differing one is not
			// flushed, so no empty runs are stored.
			var last = new ChunkPersistence.BlockRun();
			last.length = 0;
			
			for(int x = _min.X; x < _max.X; ++x) {
				for(int z = _min.Z; z < _max.Z; ++z) {
					runIndex[x - _min.X, z - _min.Z] = (ushort)tmpRuns.Count;
					
					for(int y = _min.Y; y < _max.Y; ++y) {
						Block currBlock = structure[x, y, z];
						if(currBlock.id == last.id && currBlock.data == last.data) {
							last.length++;
						} else {
							if(last.length > 0) tmpRuns.Add(last);
							last.id = currBlock.id;
							last.data = currBlock.data;
							last.length = 1;
						}
					}
					
					// next column will start at a new index, so push the current run
					tmpRuns.Add(last);
					last.length = 0;
				}
			}
			
			runs = tmpRuns.ToArray();
		}
		
		/// <summary>
		/// Expects what Serialize writes: six Int16 bounds, the index table as UInt16s in x-then-z
		/// order, a UInt16 run count, then three bytes per run (length, id, data). Inverted X or Z
		/// bounds, a seekable stream too short for the table, or an index past the last run throw
		/// InvalidDataException.
		/// </summary>
		public CompressedStructure(BinaryReader reader) {
			short inp_minx = reader.ReadInt16(); 
			short inp_miny = reader.ReadInt16();
			short inp_minz = reader.ReadInt16();
			short inp_maxx = reader.ReadInt16();
			short inp_maxy = reader.ReadInt16();
			short inp_maxz = reader.ReadInt16();
			
			this._min = new Vector3i(inp_minx, inp_miny, inp_minz);
			this._max = new Vector3i(inp_maxx, inp_maxy, inp_maxz);
			
			if(_max.X < _min.X || _max.Z < _min.Z) {
				throw new InvalidDataException("invalid structure bounds");
			}
			
			// The long cast keeps the product of two spans up to 65,535 from overflowing; each
			// table entry takes two bytes.
			long indexCount = (long)(_max.X - _min.X) * (_max.Z - _min.Z);
			Stream stream = reader.BaseStream;
			if(stream.CanSeek && stream.Length - stream.Position < indexCount * 2) {
				throw new InvalidDataException("structure data is truncated");
			}
			
			runIndex = new ushort[_max.X - _min.X, _max.Z - _min.Z];
			
			for(int x = _min.X; x < _max.X; ++x) {
				for(int z = _min.Z; z < _max.Z; ++z) {
					runIndex[x - _min.X, z - _min.Z] = reader.ReadUInt16();
				}
			}
			
			ushort num_runs = reader.ReadUInt16();
			runs = new ChunkPersistence.BlockRun[num_runs];
			for(ushort i = 0; i < num_runs; ++i) {
				byte inp_length = reader.ReadByte();
				byte inp_id = reader.ReadByte();
				byte inp_data = reader.ReadByte();
				runs[i] = new ChunkPersistence.BlockRun() { length = inp_length, id = inp_id, data = inp_data };
			}
			
			foreach(ushort idx in runIndex) {
				if(idx >= num_runs) {
					throw new InvalidDataException("invalid structure run index");
				}
			}
		}
		
		public Vector3i min { get { return _min; } }
		public Vector3i max { get { return _max; } }
		public Vector3i size { get { return _max - _min; } }

		/// <summary>
		/// Rotates about Y, then mirrors X, then Z, then adds center; ChunkSpace2StructSpace undoes
		/// these in reverse order with the negated rotation.
		/// </summary>
		public Vector3i StructSpace2ChunkSpace (sbyte rotation, bool mirrorx, bool mirrorz, Vector3i center, Vector3i point) {
			point = point.RotateY(rotation);
			if(mirrorx) point = point.MirrorX();
			if(mirrorz) point = point.MirrorZ();
			return point + center;
		}
		
		public Vector3i ChunkSpace2StructSpace (sbyte rotation, bool mirrorx, bool mirrorz, Vector3i center, Vector3i point) {
			point = point - center;
			if(mirrorz) point = point.MirrorZ();
			if(mirrorx) point = point.MirrorX();
			return point.RotateY((sbyte)(-rotation));
		}
		
		public Vector3i Transform (sbyte rotation, bool mirrorx, bool mirrorz, Vector3i point) {
			point = point.RotateY(rotation);
			if(mirrorx) point = point.MirrorX();
			if(mirrorz) point = point.MirrorZ();
			return point;
		}

		/// <summary>
		/// Facings 2, 5, 3, 4 map to quarter-turn indices 0..3; rotation is added, mirroring X adds
		/// 2 to even indices and mirroring Z to odd ones, and the low two bits pick the new face.
		/// Face 2 with rotation 1 becomes index 1, face 5; with mirrorx alone it becomes index 2,
		/// face 3.
		/// </summary>
		private byte Rotate (byte data, sbyte rotation, bool mirrorx, bool mirrorz) {
			int face = RYBUtil.getFace(data);
			int newFace = 0;
			switch(face) {
			case 2: newFace = 0; break;
			case 5: newFace = 1; break;
			case 3: newFace = 2; break;
			case 4: newFace = 3; break;
			}
			newFace += rotation;
			if(mirrorx && (newFace & 1) == 0) newFace += 2;
			if(mirrorz && (newFace & 1) == 1) newFace += 2;
			switch(newFace & 3) {
			case 0: face = 2; break;
			case 1: face = 5; break;
			case 2: face = 3; break;
			case 3: face = 4; break;
			}
			return RYBUtil.setFace(data, face);
		}

		/// <summary>
		/// Stamps the structure into blocks with its structure-space origin at center, keeping only
		/// the part inside the chunk.
		/// </summary>
		public void Place (Block[,,] blocks, sbyte rotation, bool mirrorx, bool mirrorz, Vector3i center)
		{
			Vector3i realMin = this.StructSpace2ChunkSpace(rotation, mirrorx, mirrorz, center, this.min);
			Vector3i realMax = this.StructSpace2ChunkSpace(rotation, mirrorx, mirrorz, center, this.max - new Vector3i(1,0,1));
			
			// X and Z are clamped to 0..31 and Y to 0..32, then the corners are mapped back to
			// structure space for the loop range.
			Vector3i boundChunksInv = new Vector3i(Chunk.SizeX - 1, Chunk.SizeY, Chunk.SizeZ - 1);
			realMin = Vector3i.MinAxis(realMin, boundChunksInv);
			realMax = Vector3i.MinAxis(realMax, boundChunksInv);
			
			realMin = Vector3i.MaxAxis(realMin, Vector3i.Zero);
			realMax = Vector3i.MaxAxis(realMax, Vector3i.Zero);

			Vector3i structMin = this.ChunkSpace2StructSpace(rotation, mirrorx, mirrorz, center, realMin);
			Vector3i structMax = this.ChunkSpace2StructSpace(rotation, mirrorx, mirrorz, center, realMax);

			// if out of bounds
			if(structMin.X >= this.max.X || structMin.Y >= this.max.Y || structMin.Z >= this.max.Z) return;
			if(structMax.X < this.min.X || structMax.Y < this.min.Y || structMax.Z < this.min.Z) return;

			for(int x = structMin.X; x <= structMax.X; ++x) {
				for(int z = structMin.Z; z <= structMax.Z; ++z) {
					// The clamped range can reach past the structure's own columns, so those are
					// skipped.
					if(x < this._min.X || x >= this._max.X || z < this._min.Z || z >= this._max.Z) continue;
					int idx = runIndex[x - this._min.X, z - this._min.Z];
					int y = this.min.Y;

					Vector3i curr_pos = new Vector3i(x, y, z);
					Vector3i transformed_pos = this.StructSpace2ChunkSpace(rotation, mirrorx, mirrorz, center, curr_pos);
			
					// y is the bottom of the current run; each run is cut to the window from
					// structMin.Y up to, not including, structMax.Y before writing.
					while(y < structMax.Y && idx < runs.Length) {
						ChunkPersistence.BlockRun currRun = runs[idx];
						
						// next stop after currRun
						int nextStop = y + currRun.length;
						if(nextStop > structMax.Y) nextStop = structMax.Y;
						
						// current start
						int currentStart = y;
						if(currentStart < structMin.Y) currentStart = structMin.Y;

						// only syravia that are in the bounds
						// and are not unknown are placed
						if(currentStart < nextStop && currRun.id != BlockTypes.Unknown.id) {
							// transform data if it is a model
							BlockType type = BlockTypes.blocks[currRun.id];
							byte transformed_data = currRun.data;
							// Data of model-shaped blocks goes through Rotate so the facing
							// follows the structure; other data is copied unchanged.
							if(type.shape == BlockType.Shape.Model) {
								transformed_data = Rotate(transformed_data, rotation, mirrorx, mirrorz);
							}
							
							Block tmpBlock = new Block(currRun.id, transformed_data);
							while(currentStart < nextStop) {
								// Y is not rotated, so the height is the structure y plus
								// center.Y, while X and Z come from the column's transformed
								// position.
								blocks[transformed_pos.X, currentStart + center.Y, transformed_pos.Z] = tmpBlock;
								currentStart++;
							}
						}
						y += currRun.length;
						++idx;
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the layout the BinaryReader constructor reads, storing each run length in one
		/// byte.
		/// </summary>
		public void Serialize (BinaryWriter writer) {
			writer.Write ((Int16)_min.X);
			writer.Write ((Int16)_min.Y);
			writer.Write ((Int16)_min.Z);
			writer.Write ((Int16)_max.X);
			writer.Write ((Int16)_max.Y);
			writer.Write ((Int16)_max.Z);
			
			for(int i = _min.X; i < _max.X; ++i) {
				for(int j = _min.Z; j < _max.Z; ++j) {
					writer.Write (runIndex[i - _min.X, j - _min.Z]);
				}
			}
			
			writer.Write ((ushort)runs.Length);
			foreach(var br in runs) {
				writer.Write ((byte)br.length);
				writer.Write (br.id);
				writer.Write (br.data);
			}
		}
	}
}
