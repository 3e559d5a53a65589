/*
 * Marks a named bed at a voxel coordinate. Equality and hashing use only the coordinate, so two
 * beds at one cell count as equal whatever their names.
 */
using UnityEngine;

using Syravia.MathLib;

namespace Syravia.Terrain {
	public class Bed {
		public readonly Vector3i coord;
		public readonly string name;
		
		public Bed (Vector3i coord, string name) {
			this.coord = coord;
			this.name = name;
		}
		
		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			// An exact type check, so instances of derived classes never compare equal to a Bed.
			if (obj.GetType() != typeof(Bed)) { return false; }
			Bed p = (Bed)obj;
			return (coord == p.coord);
		}
		
		public override int GetHashCode() {
			return coord.GetHashCode();		
		}
	    
	}
}
