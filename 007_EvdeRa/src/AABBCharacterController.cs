/*
 * Each frame, in the Mines and SimpleTerrian world modes, clamps the object's position to ±499 on
 * x and z and to no lower than -190 on y; other modes leave it untouched.
 */
using UnityEngine;
using Syravia.Terrain.chunk;

public class AABBCharacterController : TerrainCharacterController {

    void Update() {
        if (TerrainLoader.GlobalPersistence.Mode == WorldMode.Mines ||
            TerrainLoader.GlobalPersistence.Mode == WorldMode.SimpleTerrian) {
            var pos = transform.position;
            if (pos.x > 499f) pos.x = 499f;
            if (pos.z > 499f) pos.z = 499f;
            if (pos.x < -499f) pos.x = -499f;
            if (pos.z < -499f) pos.z = -499f;
            if (pos.y < -190f) pos.y = -190f;
            transform.position = pos;
        }
    }
}
