/*
 * Walks a ray through the unit voxel grid, yielding every cell it enters together with the face it
 * entered through. The sequence never ends, so callers must stop enumerating by distance or on a
 * hit.
 */
using System.Collections.Generic;
using UnityEngine;

using Syravia.Terrain.chunk;

namespace Syravia.Terrain {
	public class RayTracer {
	
		public struct Hit {
			public int x;
			public int y;
			public int z;
			
			public int face;
			public int prevFace;
		}
	
		static int fastfloor(double x) {
			return x > 0 ? (int) x : (int) x - 1;
		}
	
		public static IEnumerable<Hit> trace(Vector3 pos, Vector3 direction) {
			int x = fastfloor(pos.x);
			int y = fastfloor(pos.y);
			int z = fastfloor(pos.z);
			
			int sx = System.Math.Sign(direction.x);
			int sy = System.Math.Sign(direction.y);
			int sz = System.Math.Sign(direction.z);
			// tx/ty/tz are the next grid boundary on each axis in the travel direction.
			int tx = x + (sx > 0 ? 1 : 0);
			int ty = y + (sy > 0 ? 1 : 0);
			int tz = z + (sz > 0 ? 1 : 0);
			
			// 10000 stands in for "never" on axes the ray does not move along, so those axes are
			// never stepped first.
			double tMaxX = 10000;
			double tMaxY = 10000;
			double tMaxZ = 10000;
			
			if (!Mathf.Approximately(direction.x, 0)) {
				// tMax is the ray parameter at which the next boundary on this axis is crossed.
				// From x 0.5 moving +1 along x, tMaxX is 0.5.
				tMaxX = (tx - pos.x) / direction.x;
			}
			if (!Mathf.Approximately(direction.y, 0)) {
				tMaxY = (ty - pos.y) / direction.y;
			}
			if (!Mathf.Approximately(direction.z, 0)) {
				tMaxZ = (tz - pos.z) / direction.z;
			}
			
			double tDeltaX = 10000;
			double tDeltaY = 10000;
			double tDeltaZ = 10000;
			
			if (!Mathf.Approximately(direction.x, 0)) {
				// tDelta is the ray parameter needed to cross one whole cell on this axis.
				tDeltaX = sx / direction.x;
			}
			if (!Mathf.Approximately(direction.y, 0)) {
				tDeltaY = sy / direction.y;
			}
			if (!Mathf.Approximately(direction.z, 0)) {
				tDeltaZ = sz / direction.z;
			}

			// Moving toward +x enters a cell through its west (-x) face, and likewise for the
			// other axes.
			int pxf = sx > 0 ? BlockFace.WEST : BlockFace.EAST;
			int pyf = sy > 0 ? BlockFace.DOWN : BlockFace.UP;
			int pzf = sz > 0 ? BlockFace.SOUTH : BlockFace.NORTH;
			
			int face = pxf;
			
			// Ties are broken by strict comparison, so X wins only when it is strictly nearest,
			// and Z wins a tie with Y.
			if (tMaxX < tMaxY && tMaxX < tMaxZ) {
				face = pxf;
			} else if (tMaxY < tMaxZ) {
				face = pyf;
			} else {
				face = pzf;
			}
			
			int prev = face;
			
			yield return new Hit() {
				x = x,
				y = y,
				z = z,
				face = face,
				prevFace = prev
			};
			
			while (true) {
				
				// prevFace remembers the last horizontal entry face; a vertical step leaves it
				// unchanged.
				if (face == pxf || face == pzf) {
					prev = face;
				}
				
				if (tMaxX < tMaxY && tMaxX < tMaxZ) {
					x += sx;
					tMaxX += tDeltaX;
					face = pxf;
				} else if (tMaxY < tMaxZ) {
					y += sy;
					tMaxY += tDeltaY;
					face = pyf;
				} else {
					z += sz;
					tMaxZ += tDeltaZ;
					face = pzf;
				}
				
				yield return new Hit() {
					x = x,
					y = y,
					z = z,
					face = face,
					prevFace = prev
				};
			}
		}
	}
}
