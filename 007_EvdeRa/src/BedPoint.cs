/*
 * Draws one radar dot for a bed as a quad appended to shared mesh lists, relative to the player.
 * When the bed is out of range, it switches to an arrow pinned at the radar edge.
 */
using UnityEngine;
using System.Collections.Generic;

// point of bed to call from bedSpawn 
// show distance and height of dot

public class BedPoint : RadarPoint {
		
		public Rect arrowUv;
		
		public override void DrawDot(List<Vector3> vertices,
        		                    List<Vector2> uv,
					                      List<int> triangles,
        		                    Transform player) {
     		Vector3 v = transform.position - player.position;	
		Rect r = this.uv;
		int dx = 0, dz = 0;

			Vector3[] vQuad = new Vector3[] {
            			new Vector3(-radius, -radius, 0),
            			new Vector3(-radius,  radius, 0),
     				    new Vector3( radius,  radius, 0),
    				    new Vector3( radius, -radius, 0)
        		    };
		
		Vector3[] vCross = new Vector3[] {
					new Vector3(-radius, 0, 0),
					new Vector3( 0, radius, 0),
					new Vector3( radius, 0, 0),
					new Vector3( 0, -radius, 0)
			};

		    int offset = 0;

			// offset rotates the quad's corners a quarter turn per step to aim the arrow; z
			// overrides x, and the diagonal checks below pick the combined case. E.g. with
			// maxDistance 30 and v (-50,0,10): dx is -1, offset 1, x clamps to -30, and the arrow
			// sits at (-30,10).
			if(v.x < -maxDistance) { dx = -1; offset = 1; }
			if(v.x >  maxDistance) { dx =  1; offset = 3; }

			if(v.z < -maxDistance) { dz = -1; offset = 0; }
			if(v.z >  maxDistance) { dz =  1; offset = 2; }
		
			if(v.x < -maxDistance && v.z < -maxDistance) offset = 0;
			if(v.x < -maxDistance && v.z > maxDistance) offset = 1;
				
			if(v.x > maxDistance && v.z > maxDistance) offset = 2;
			if(v.x > maxDistance && v.z < -maxDistance) offset = 3;

			v.x = Mathf.Clamp(v.x, -maxDistance, maxDistance);
			v.z = Mathf.Clamp(v.z, -maxDistance, maxDistance);

			if(dx != 0 || dz != 0) r = arrowUv;
			// Off range on both axes, the diamond of vCross is used, so the rotated arrow lies
			// along the diagonal.
			if(dx != 0 && dz != 0) vQuad = vCross;

			// Within range on the ground plane, a height gap beyond maxYDistance still shows the
			// arrow: offset 0 when the bed is below, 2 when above.
			if(dx == 0 && dz == 0) {
					if(v.y < -maxYDistance) { 
						r = arrowUv;
						offset = 0;
					}
					else if (v.y > maxYDistance) {
						r = arrowUv;
						offset = 2;
					}
			}

		int index  = vertices.Count;
		// World x and z become the mesh's x and y.
		Vector3 center = new Vector3(v.x, v.z, 0);
		
		for(int i = 0; i < 4; i++)
			vertices.Add(center + vQuad[(i+offset)&3]);
		
		uv.Add(new Vector2(r.xMin, r.yMin));
		uv.Add(new Vector2(r.xMin, r.yMax));
		uv.Add(new Vector2(r.xMax, r.yMax));
		uv.Add(new Vector2(r.xMax, r.yMin));

		triangles.Add(index + 0);
		triangles.Add(index + 1);
		triangles.Add(index + 2);
		triangles.Add(index + 0);
		triangles.Add(index + 2);
		triangles.Add(index + 3);
    }
}
