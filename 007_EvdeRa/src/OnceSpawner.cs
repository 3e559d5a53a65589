/*
 * Spawns one group of mobs of mobType, once. After spawnerTime seconds, and after waiting in
 * half-second steps while the inventory is paused, it asks the tagged MOB manager to spawn at this
 * object's voxel with a random yaw. It then replaces that voxel with an empty block. Destroying
 * the object before then stops the coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Syravia.MathLib;

using Syravia.Terrain.chunk;

public class OnceSpawner : MonoBehaviour
{

    public float spawnerTime = 10;
    public MOBTypes mobType = MOBTypes.AngelGhostsNPC;

    void Start()
    {
        StartCoroutine("SpawnerMob");
    }

    void OnDestroy()
    {
        this.StopCoroutine("SpawnerMob");
    }

    IEnumerator SpawnerMob()
    {
        yield return new WaitForSeconds(spawnerTime);
        while (Inventory.isPaused)
        {
            yield return new WaitForSeconds(0.5f);
        }
        MOBManagement manager = GameObject.FindWithTag("MOBManager").GetComponent<MOBManagement>();
        Vector3i voxel = Vector3i.Floor(this.transform.position);
        // The spawn coroutine runs on the manager, so it keeps going even if this object is
        // destroyed.
        manager.StartCoroutine(manager.SpawnAll(
            mobType,
            voxel,
            null,
            Quaternion.Euler(new Vector3(0, Random.Range(0f, 360f), 0f)),
            false)
            );

        //Remove tall grass
        var delta = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
        // Clears the spawn voxel through Modify using a delta map with a single entry.
        delta.Add(voxel, new Block(BlockTypes.None));

        MasterDatabase.instance.terrain.world.Modify(delta);
    }

}
