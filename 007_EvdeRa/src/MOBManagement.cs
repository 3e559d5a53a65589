/*
 * Spawns and tracks mob GameObjects, which are parented under this component's transform, and the
 * child count serves as the total population. A coroutine started in Start recounts live mobs into
 * each MobSpec every 3 seconds and destroys children that are far from the player. TrySpawn
 * applies population, distance, light and festival gates, picks a block with the spec's spawn
 * strategy, then starts the Spawn coroutine. That coroutine loads the prefab from Resources, shows
 * a summon effect and then activates the mob. SpawnAll runs the same sequence with fewer gates,
 * and the boss and puppet helpers at the end use it.
 */
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public partial class MOBManagement : MonoBehaviour
{
    /// <summary>
    /// Spawn uses the member name as the Resources folder prefix via ToString, so renaming a member
    /// changes the load path.
    /// </summary>
    public enum ResourceType : byte
    {
        MobsPrefabs = 0,
        BossPrefabs = 1,
        NPCPrefabs = 2,
        PetPrefabs = 3,
        MinesPrefabs = 4
    }

    /// <summary>
    /// Selects which find*Position method TrySpawn, ForceSpawn and FindSpawnPosition call.
    /// </summary>
    public enum SpawnStrategy : byte 
    {
        Terrestrial = 0,
        WaterSurface = 1,
        Aquatic = 2
    }

    /// <summary>
    /// Per-mob-type spawn settings. The mobs array is indexed by casting MOBTypes to byte, so
    /// element order must match the MOBTypes values.
    /// </summary>
    [System.Serializable]
    public class MobSpec 
    {
        public ResourceType resource;
        public SpawnStrategy spawnStrategy;
        /// <summary>
        /// Search radius handed to the position finders when a caller passes -1 for
        /// spawnerDistance.
        /// </summary>
        public int spawnerDistance = 5;
        /// <summary>
        /// Compared with count only in TrySpawn; SpawnAll and ForceSpawn do not check it.
        /// </summary>
        public int maxCount = 3;
        public float MinDist2ToOrigin;
        /// <summary>
        /// Added to the integer block position, so the default centres the mob in x and z and lifts
        /// it 2.5 units.
        /// </summary>
        public Vector3 spawnOffset = new Vector3(0.5f, 2.5f, 0.5f);
        /// <summary>
        /// The bounds are compared per channel against toRGB of the spawn block. A min above max in
        /// a channel means a wrap-around range (see InRange).
        /// </summary>
        public Color32 MinLight = new Color32(0, 0, 0, 255);
        public Color32 MaxLight = new Color32(255, 255, 255, 255);
        /// <summary>
        /// Not serialized. CleanMobs rebuilds it every 3 seconds, and Spawn and SpawnAll increment
        /// it for each attempt.
        /// </summary>
        [NonSerialized]
        internal int count;
    }

    public TerrainLoader terrainLoader;
    public WorldManager manager;
    public DayTimeManager timeManager;
    /// <summary>
    /// Both are squared and compared with the player-to-spawner distance in TrySpawn, except in
    /// Mines mode.
    /// </summary>
    public int maxSpawnDistance = 32;
    public int minSpawnDistance = 10;
    /// <summary>
    /// Counts every child of this transform, including summon effects, not just mobs.
    /// </summary>
    public int maxMobs = 30;
    public bool spawnMobs = true;
    public GameObject summonEffect;
    public Transform player;
    public GameObject damageBarPrefab;
    public GameObject poisonDamagePrefab;
    public GameObject fireDamagePrefab;
    public GameObject darkDamagePrefab;
    public GameObject iceDamagePrefab;
    public GameObject lightingDamagePrefab;
    public GameObject PinexSpawnEffect;
    public GameObject magicDamagePrefab;

    /// <summary>
    /// Shared by Spawn and SpawnAll. Each clears, fills and reads it before its first yield, so
    /// interleaved coroutines never see each other's text.
    /// </summary>
    private StringBuilder resourceName = new System.Text.StringBuilder(64);
    /// <summary>
    /// Only TrySpawn checks this list; ForceSpawn and SpawnAll ignore it.
    /// </summary>
    public List<MOBTypes> festivalMobs;  //眩灵节时才可生成的怪物
    public List<Health.LootDrop> commonLoot;
    public MobSpec spdier;     //蛛
    public MobSpec mofashi;    //魔法师------现在迷你花
    /// <summary>
    /// Cached in Start; Spawn compares it with manager names to decide whether new mobs start
    /// angry.
    /// </summary>
    string gameObjectName;
    public MobSpec[] mobs;

    void Start()
    {
        gameObjectName = gameObject.name;
        StartCoroutine(SpawnMobs());
    }
    public void ClearMobs()
    {
        // Counts are not reset here; they are corrected at the next CleanMobs pass.
        Helper.DestroyChildren(gameObject, false);
    }
    /// <summary>
    /// Rebuilds every MobSpec.count from the children that are still near the player, after
    /// discarding the previous counts.
    /// </summary>
    void CleanMobs()
    {
        foreach (MobSpec mob in mobs)
        {
            mob.count = 0;
        }
        // Destroy is deferred to the end of the frame, so childCount and the indices stay stable
        // while this loop runs.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child)
            {
                continue;
            }
            // Uses the squared distance to avoid a square root: children more than 60 units from
            // the player are removed.
            if ((child.position - player.position).sqrMagnitude > 60 * 60)
            {
                // Puppet clones are matched by Unity's "(Clone)" instance names and kept however
                // far away they are.
                if (child.name == "AshkorePuppet(Clone)" ||
                    child.name == "DragonPuppet(Clone)" ||
                    child.name == "IceDragonPuppet(Clone)")
                {
                    continue;
                }
                Destroy(child.gameObject);
            }
            else
            {
                // Children without Health, such as summon effects, are not counted. mobID indexes
                // mobs and is set through setID in Spawn.
                Health health = child.GetComponent<Health>();
                if (health != null)
                {
                    mobs[(int)health.mobID].count++;
                }
            }
        }
    }
    /// <summary>
    /// Produces the colour compared with MobSpec light bounds. It uses the current realSun, so the
    /// same block can pass or fail depending on time of day.
    /// </summary>
    public Color32 toRGB(BlockLight light)
    {
        Color a = timeManager.realSun;
        // Each channel is block light plus sun colour weighted by S, times 16, capped at 255.
        // Example: R=4, S=10, sun r=0.5 gives (4+5)*16=144.
        return new Color32((byte)Mathf.Min((light.R + a.r * light.S)* 16, 255f), (byte)Mathf.Min((light.G + a.g * light.S)* 16, 255f), (byte)Mathf.Min((light.B + a.b * light.S)* 16, 255f), 255);
    }
    /// <summary>
    /// Loops for the component's lifetime and only recounts. The spawns themselves come from
    /// TrySpawn and the other public entry points.
    /// </summary>
    IEnumerator SpawnMobs()
    {
        while (true)
        {
            yield return new WaitForSeconds(3f);
            CleanMobs();
        }
    }
    /// <summary>
    /// Inclusive bounds. When min exceeds max the range wraps: min 200, max 50 accepts 220 and 30
    /// but rejects 100.
    /// </summary>
    bool InRange(float min, float max, float value)
    {
        if (min <= max)
        {
            return min <= value && value <= max;
        }
        else
        {
            return (value >= min) || (value <= max);
        }
    }
    /// <summary>
    /// All three colour channels must pass; alpha is ignored.
    /// </summary>
    public bool InRange(Color32 minLight, Color32 maxLight, Color32 light)
    {
        return InRange(minLight.r, maxLight.r, light.r) && InRange(minLight.g, maxLight.g, light.g) && InRange(minLight.b, maxLight.b, light.b);
    }
    /// <summary>
    /// Flow: gate checks, count increment, asynchronous prefab load, summon effect, monster
    /// instance, then activation and callback. renWuGuai true skips the area check near the world
    /// origin.
    /// </summary>
    public IEnumerator Spawn(MOBTypes mobId, Vector3i position, Action<GameObject> mobFunc,Quaternion rotation, bool renWuGuai=false)//怪物id，位置信息，函数接口
    {
        if (Inventory.isPaused)
        {
            yield break;
        }

        // In Normal or Hardcore mode, a player within 90 horizontal units of the origin with y
        // between -10 and 20 blocks the spawn. Example: a player at (30, 5, 40) is 50 units out at
        // y 5, so nothing spawns.
        if (!renWuGuai)
        {
            Vector3 flatPlayerPos = player.position;
            float temp_y = flatPlayerPos.y;
            flatPlayerPos.y=0;

            if (Vector3.SqrMagnitude(flatPlayerPos) < 90f * 90f)
            {
                if(TerrainLoader.GlobalPersistence.Mode == WorldMode.Normal ||  TerrainLoader.GlobalPersistence.Mode == WorldMode.Hardcore)
                {
                    if (temp_y > -10 && temp_y < 20)
                    {
                        yield break;
                    }
                }
            }
        }


        // ForceSpawn has no cap check of its own, so this is the only population limit it meets.
        if (transform.childCount >= maxMobs)
        {
            yield break;
        }
        MobSpec mob = mobs[(byte)mobId];
        // Incremented before the load so that later TrySpawn calls see the pending mob. It stays
        // incremented even if a later step aborts, until CleanMobs rebuilds it.
        mob.count++;
        Vector3 mobPosition = new Vector3(position.X, position.Y, position.Z) + mob.spawnOffset;
        // For a spec with resource BossPrefabs and mobId Hydra_red, the path is
        // "BossPrefabs/Hydra_red".
        resourceName.Length = 0;
        resourceName.Append(mob.resource.ToString());
        resourceName.Append("/");
        resourceName.Append(Enum.GetName(typeof(MOBTypes),mobId));
        ResourceRequest resourceLoading = Resources.LoadAsync(resourceName.ToString());
        yield return resourceLoading;
        // Parented here, so the effect counts toward childCount and is removed by ClearMobs.
        GameObject sumgo = Instantiate(summonEffect, mobPosition, Quaternion.identity) as GameObject;
        if (sumgo != null)
        {
            sumgo.transform.parent = gameObject.transform;
        }
        else
        {
            yield break;
        }
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));
        GameObject monster;
        // After a yield, Unity's overloaded null check also catches an effect destroyed in the
        // meantime, for example by ClearMobs.
        if (sumgo != null)
        {
            // If the load failed, asset is null, the cast gives null, and the effect is destroyed
            // before the coroutine aborts.
            monster = Instantiate(resourceLoading.asset, mobPosition, rotation) as GameObject;
            if (monster != null)
            {
                monster.transform.parent = gameObject.transform;
                // CleanMobs later reads this ID to decide which MobSpec to count the monster
                // under.
                monster.GetComponent<Health>().setID((byte)mobId);
            }
            else
            {
                if (sumgo != null)
                {
                    Destroy(sumgo);
                }
                yield break;
            }
        }
        else
        {
            yield break;
        }
        // The effect is activated one second after the monster is created, and the monster 0.1
        // seconds after that.
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));
        if (sumgo != null)
        {
            sumgo.SetActive(true);
        }
        else
        {
            yield break;
        }
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(0.1f));
        if (monster != null)
        {
            monster.SetActive(true);
            Health health = monster.GetComponent<Health>();
            health.mobType = mobId;
            // Mobs from managers with these object names start angry.
            if (gameObjectName.Equals("MineralMOBManager") || gameObjectName.Equals("MOBManagerMines"))
            {
                health.angry = true;
            }
            // The callback runs last, after activation and mobType are set, so it sees a live,
            // configured monster.
            if (mobFunc != null)
            {
                mobFunc(monster);
            }
        }
    }
    //忽略最大生物个数
    public IEnumerator SpawnAll(MOBTypes mobId, Vector3i position, Action<GameObject> mobFunc, Quaternion rotation, bool renWuGuai = false)//怪物id，位置信息，函数接口
    {
        if (Inventory.isPaused)
        {
            yield break;
        }
        MobSpec mob = mobs[(byte)mobId];
        mob.count++;
        Vector3 mobPosition = new Vector3(position.X, position.Y, position.Z) + mob.spawnOffset;
        resourceName.Length = 0;
        resourceName.Append(mob.resource.ToString());
        resourceName.Append("/");
        resourceName.Append(Enum.GetName(typeof(MOBTypes), mobId));
        ResourceRequest resourceLoading = Resources.LoadAsync(resourceName.ToString());
        yield return resourceLoading;
        GameObject sumgo = Instantiate(summonEffect, mobPosition, Quaternion.identity) as GameObject;
        if (sumgo != null)
        {
            sumgo.transform.parent = gameObject.transform;
        }
        else
        {
            yield break;
        }
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));
        GameObject monster;
        if (sumgo != null)
        {
            monster = Instantiate(resourceLoading.asset, mobPosition, rotation) as GameObject;
            if (monster != null)
            {
                monster.transform.parent = gameObject.transform;
                monster.GetComponent<Health>().setID((byte)mobId);
            }
            else
            {
                if (sumgo != null)
                {
                    Destroy(sumgo);
                }
                yield break;
            }
        }
        else
        {
            yield break;
        }
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(1f));
        if (sumgo != null)
        {
            sumgo.SetActive(true);
        }
        else
        {
            yield break;
        }
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(0.1f));
        if (monster != null)
        {
            monster.SetActive(true);
            Health health = monster.GetComponent<Health>();
            health.mobType = mobId;
            if (mobFunc != null)
            {
                mobFunc(monster);
            }
        }
    }

    /// <summary>
    /// Gates run in order: crowding caps, spec lookup, Mines cap, per-type maxCount, the Hydra
    /// rule, player distance, position search, light, and festival. Any failure returns silently.
    /// </summary>
    public void TrySpawn(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1, Action<GameObject> mobFunc=null, bool renWuGuai = false)//怪物类型， 中心位置
    {
        Vector3 playerPos = player.position;
        float y=playerPos.y;
        // Near the origin inside the y band from -10 to 20, the cap drops to 10 children.
        if (y< 20 && y > -10 && Vector3.SqrMagnitude(playerPos) < 90f * 90f)
        {
            if (transform.childCount > 10)
            {
                return;
            }
        }
        
        if (transform.childCount >= maxMobs)
        {
            return;
        }
        MobSpec mob = null;
        // A mobId beyond the array throws here. The id is logged, mob stays null and the method
        // returns.
        try
        {
            mob = mobs[(byte)mobId];
        }
        catch(Exception e)
        {
            Dbg.ERROR_MSG((byte)mobId);
        }
        if (mob == null)
        {
            return;
        }


        // Mines mode caps the population at 10 children regardless of maxMobs.
        if (TerrainLoader.GlobalPersistence.Mode == WorldMode.Mines && transform.childCount > 10)
        {
            return;
        }
        
        if (mob.count >= mob.maxCount)
        {
            return;
        }

        // These lookups run on every call, so mobs must hold entries for all Hydra variants even
        // when another type is spawned.
        MobSpec hydra_red = mobs[(byte)MOBTypes.Hydra_red];
        MobSpec hydra_white = mobs[(byte)MOBTypes.Hydra_white];
        MobSpec hydra_blue = mobs[(byte)MOBTypes.Hydra_blue];
        MobSpec hydra_blacn = mobs[(byte)MOBTypes.Hydra_black];
        MobSpec hydra_yellow = mobs[(byte)MOBTypes.Hydra_yellow];
        // A Hydra is refused while any coloured Hydra variant is counted.
        if (mobId == MOBTypes.Hydra) 
        {
            if ( (hydra_red.count + hydra_white.count + hydra_blue.count + hydra_blacn.count + hydra_yellow.count)> 0) 
            {
                return;
            }
        }
        
        // With the defaults 32 and 10, the spawner must be between 10 and 32 units from the
        // player, squared 100 to 1024.
        int maxDist2 = maxSpawnDistance * maxSpawnDistance;
        int minDist2 = minSpawnDistance * minSpawnDistance;

        if (TerrainLoader.GlobalPersistence.Mode != WorldMode.Mines)
        {
            
            float posDist2 = (player.position - new Vector3(spawnerPos.X, spawnerPos.Y, spawnerPos.Z)).sqrMagnitude;
            if (posDist2 > maxDist2)
            {
                return;
            }
            if (posDist2 < minDist2)
            {
                return;
            }
            
        }

        Vector3i spawnPos=new Vector3i();

        // -1 is the sentinel for "use the spec's own radius".
        if (spawnerDistance == -1)
        {
            spawnerDistance = mob.spawnerDistance;
        }

        switch (mob.spawnStrategy)
        {
            case SpawnStrategy.Aquatic:
                {
                    if (!findAquaticPosition(spawnerPos, spawnerDistance, out spawnPos))
                    {
                        return;
                    }
                    break;
                }
            case SpawnStrategy.Terrestrial:
                {
                    if (!findTerrestrialPosition(spawnerPos, spawnerDistance, out spawnPos))
                    {
                        return;
                    }
                    break;
                }

            case SpawnStrategy.WaterSurface:
                {
                    if (!findWaterSurfacePosition(spawnerPos, spawnerDistance, out spawnPos))
                    {
                        return;
                    }
                    break;
                }
        }

        // The light check uses the block actually chosen, not the spawner block.
        Block spawnBlock = terrainLoader.world[spawnPos];
        if (!InRange(mob.MinLight, mob.MaxLight, toRGB(spawnBlock.light)))
        {
            return;
        }

        // Outside a festival a festival mob is dropped before Spawn starts, so its count is not
        // incremented.
        if (festivalMobs.Count > 0 && festivalMobs.Contains(mobId))
        {
            if (LDUtil.festivalSpawn !=null && LDUtil.festivalSpawn.DuringFestival())
            {
                // Each mob gets a random yaw around the vertical axis.
                StartCoroutine(Spawn(mobId, spawnPos, mobFunc, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0)), renWuGuai));
            }
        }
        else
        {
            StartCoroutine(Spawn(mobId, spawnPos, mobFunc, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0)), renWuGuai));
        }

        
    }

    /// <summary>
    /// Skips TrySpawn's distance, light, maxCount and festival gates, and does nothing in Creative
    /// mode. Spawn still applies the pause, origin-area and maxMobs checks.
    /// </summary>
    public void ForceSpawn(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1, Action<GameObject> mobFunc = null, Quaternion rotation = default(Quaternion), bool renWuGuai = false)
    {
        if (TerrainLoader.GlobalPersistence.Mode == WorldMode.Creative)
        {
            return;
        }
        Vector3i spawnPos = new Vector3i();
        MobSpec mob = mobs[(byte)mobId];
        if (spawnerDistance == -1)
        {
            spawnerDistance = mob.spawnerDistance;
        }
        switch (mob.spawnStrategy)
        {
            case SpawnStrategy.Aquatic:
                if (!findAquaticPosition(spawnerPos, spawnerDistance, out spawnPos))
                {
                    return;
                }
                break;
            case SpawnStrategy.Terrestrial:
                if (!findTerrestrialPosition(spawnerPos, spawnerDistance, out spawnPos))
                {
                    return;
                }
                break;
            case SpawnStrategy.WaterSurface:
                if (!findWaterSurfacePosition(spawnerPos, spawnerDistance, out spawnPos))
                {
                    return;
                }
                break;
        }
        StartCoroutine(Spawn(mobId, spawnPos, mobFunc, rotation, renWuGuai));
    }

    /// <summary>
    /// Returns whatever the finder wrote to spawnPos, whether or not the finder reported success,
    /// so callers cannot tell a failed search from a found block.
    /// </summary>
    public Vector3i FindSpawnPosition(Vector3i spawnerPos, MOBTypes mobId, int spawnerDistance = -1)
    {
        Vector3i spawnPos = new Vector3i();
        MobSpec mob = mobs[(byte)mobId];
        if (spawnerDistance == -1)
        {
            spawnerDistance = mob.spawnerDistance;
        }
        switch (mob.spawnStrategy)
        {
            case SpawnStrategy.Aquatic:
                findAquaticPosition(spawnerPos, spawnerDistance, out spawnPos);
                break;
            case SpawnStrategy.Terrestrial:
                findTerrestrialPosition(spawnerPos, spawnerDistance, out spawnPos);
                break;
            case SpawnStrategy.WaterSurface:
                findWaterSurfacePosition(spawnerPos, spawnerDistance, out spawnPos);
                break;
        }
        return spawnPos;
    }

    /// <summary>
    /// Returns the nearest child that is not dead and passes predicate, or null when none does.
    /// Children without Health, such as effects, are considered.
    /// </summary>
    public GameObject closest(Vector3 position, Predicate<GameObject> predicate)
    {
        GameObject result = null;
        float closestDist2=0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child)
            {
                continue;
            }
            Health health = child.GetComponent<Health>();
            if (health != null && health.IsDead())
            {
                continue;
            }
            float dist2 = (child.transform.position - position).sqrMagnitude;
            // The predicate is only evaluated for children nearer than the current best. result ==
            // null lets the first passing child set the baseline.
            if (dist2 < closestDist2 || result == null)
            {
                if (!predicate(child.gameObject))
                {
                    continue;
                }
                result = child.gameObject;
                closestDist2 = dist2;
            }
        }
        return result;
    }

    /// <summary>
    /// Affects TrySpawn and Spawn; SpawnAll ignores maxMobs.
    /// </summary>
    public void MaxMobsCount(int count)
    {
        maxMobs = count;
    }

    //=======================================================================
    /*********************************Invoke*****************************/
    public void SpawnEgg(Vector3i position)
    {
        // Uses SpawnAll, so the egg appears regardless of population caps.
        StartCoroutine(SpawnAll(MOBTypes.EggPhenix, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }

    /// <summary>
    /// Same as SpawnEgg after a two-second delay; it must be started with StartCoroutine to run.
    /// </summary>
    IEnumerator SpawnEggInvoke(Vector3i position)
    {
        yield return new WaitForSeconds(2f);
        StartCoroutine(SpawnAll(MOBTypes.EggPhenix, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));

    }
    public void SpawnPhenix(Vector3i position)
    {
        // The effect below is placed at the raw block position without spawnOffset and is not
        // parented under this manager.
        StartCoroutine(SpawnAll(MOBTypes.PhenixBoss, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
        if (PinexSpawnEffect != null)
        {
            Instantiate(PinexSpawnEffect, new Vector3(position.X, position.Y, position.Z), Quaternion.identity);
        }
    }
    //阿什科傀儡
    public void SpawnPuppet(Vector3i position)
    {
        Vector3 av3i =UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(5,10);
        Vector3i v3i1 = new Vector3i((int)av3i.x + (int)player.position.x, (int)player.position.y, (int)av3i.z + (int)player.position.z);
        Vector3 bv3i = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(5, 10);
        Vector3i v3i2 = new Vector3i((int)bv3i.x + (int)player.position.x, (int)player.position.y, (int)bv3i.z + (int)player.position.z);
        Vector3 cv3i = UnityEngine.Random.insideUnitCircle.normalized * UnityEngine.Random.Range(5, 10);
        Vector3i v3i3 = new Vector3i((int)cv3i.x + (int)player.position.x, (int)player.position.y, (int)cv3i.z + (int)player.position.z);
        float t = UnityEngine.Random.value;
        // t below 0.33 marks the Ashkore puppet, t from 0.33 up to 0.67 the dragon, and anything
        // higher the ice dragon.
        if (t < 0.33f)
        {
            StartCoroutine(SpawnAll(MOBTypes.AshkorePuppet, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.DragonPuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.IceDragonPuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
        }
        else if(t >= 0.33f && t<0.67f)
        {
            StartCoroutine(SpawnAll(MOBTypes.AshkorePuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.DragonPuppet, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.IceDragonPuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
        }
        else
        {
            StartCoroutine(SpawnAll(MOBTypes.AshkorePuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.DragonPuppet, position, null, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
            StartCoroutine(SpawnAll(MOBTypes.IceDragonPuppet, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
        }
    }
    /// <summary>
    /// Used as the mobFunc callback, so it runs after the monster is activated. Objects without
    /// Health are left unchanged.
    /// </summary>
    public void TruePuppet(GameObject obj)
    {
        if(obj.GetComponent<Health>()!=null)
        {
            obj.GetComponent<Health>().truePuppet = true;
        }
    }
    //火焰三头蛇
    public void SpawnHydraRed(Vector3i position)
    {
        // Each coloured Hydra is spawned through SpawnAll with the TruePuppet callback. While any
        // of them is counted, TrySpawn refuses MOBTypes.Hydra.
        StartCoroutine(SpawnAll(MOBTypes.Hydra_red, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }
    public void SpawnHydraWhite(Vector3i position)
    {
        StartCoroutine(SpawnAll(MOBTypes.Hydra_white, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }
    public void SpawnHydraBlack(Vector3i position)
    {
        StartCoroutine(SpawnAll(MOBTypes.Hydra_black, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }
    public void SpawnHydraBlue(Vector3i position)
    {
        StartCoroutine(SpawnAll(MOBTypes.Hydra_blue, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }
    public void SpawnHydraYellow(Vector3i position)
    {
        StartCoroutine(SpawnAll(MOBTypes.Hydra_yellow, position, TruePuppet, Quaternion.Euler(new Vector3(0, UnityEngine.Random.Range(0, 360f), 0))));
    }
}
