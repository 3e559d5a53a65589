/*
 * Orders chunk keys by squared distance from each chunk's center to the player, nearer first; key
 * (1, 0, 0) shifts to origin (32, 0, 0) plus half a chunk, giving center (48, 16, 16).
 */
using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
	internal class ChunkPriorityComparator : IComparer<Vector3i>
	{
		private readonly Vector3i PlayerPosition;
		
		internal ChunkPriorityComparator(Vector3i playerPosition) {
			this.PlayerPosition = playerPosition;
		}
		
		public int Compare(Vector3i key1, Vector3i key2)
		{
			Vector3i wc1 = key1.ShiftLeft(Chunk.LogSize) + (Chunk.Size >> 1);
			Vector3i wc2 = key2.ShiftLeft(Chunk.LogSize) + (Chunk.Size >> 1);
			
			int d1 = (wc1 - this.PlayerPosition).LengthSquared();
			int d2 = (wc2 - this.PlayerPosition).LengthSquared();
			
			// nearer is prior
			if(d1 > d2) return 1;
			if(d1 < d2) return -1;
			return 0;
		}
	}
}
