/*
 * Keeps a world's state in dictionaries: chunk data by chunk coordinate, chest contents and
 * per-block objects by voxel coordinate, and named values under string keys. Vectors, floats and
 * objects saved by name share one dictionary, so a key holds one value whatever its type. Loading
 * a missing chunk or chest returns a new empty object without storing it, and only a Save or Set
 * call keeps one.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    /// <summary>A world kept in memory only: nothing outlives the object.</summary>
    public class MemoryWorldPersistence : IWorldPersistence
    {
        readonly Dictionary<Vector3i, ChunkPersistence> chunks = new Dictionary<Vector3i, ChunkPersistence>(new Vector3iEqualityComparer());
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<Vector3i, List<LootItem>> chests = new Dictionary<Vector3i, List<LootItem>>(new Vector3iEqualityComparer());
        readonly Dictionary<Vector3i, object> data = new Dictionary<Vector3i, object>(new Vector3iEqualityComparer());
        List<Bed> beds = new List<Bed>();

        public string seed { get; set; }

        public MemoryWorldPersistence(string seed)
        {
            this.seed = seed;
        }

        public ChunkPersistence Load(int cx, int cy, int cz)
        {
            ChunkPersistence cp;
            // A missing chunk yields a fresh ChunkPersistence that is not stored, so changes to it
            // are kept only once Save is called with it.
            return chunks.TryGetValue(new Vector3i(cx, cy, cz), out cp) ? cp : new ChunkPersistence();
        }

        public void Save(int cx, int cy, int cz, ChunkPersistence chunkPersistence) { chunks[new Vector3i(cx, cy, cz)] = chunkPersistence; }

        public void Save(string key, Vector3 value) { values[key] = value; }
        /// <summary>
        /// Throws KeyNotFoundException for an unknown key, and InvalidCastException if the key
        /// holds a float or another object.
        /// </summary>
        public Vector3 Load(string key) { return (Vector3)values[key]; }
        public void Save(string key, float value) { values[key] = value; }
        public float LoadFloat(string key, float defaultValue = 0) { object v; return values.TryGetValue(key, out v) ? (float)v : defaultValue; }

        /// <summary>
        /// Both bed methods copy the list, so later changes to the caller's list or to a loaded
        /// list don't reach the stored one.
        /// </summary>
        public void Save(List<Bed> beds) { this.beds = new List<Bed>(beds); }
        public List<Bed> LoadBeds() { return new List<Bed>(beds); }

        /// <summary>
        /// A stored list is returned itself, so editing it changes the chest; a missing chest gets
        /// a new list that is not stored.
        /// </summary>
        public List<LootItem> GetChestContent(Vector3i chestCoord) { List<LootItem> l; return chests.TryGetValue(chestCoord, out l) ? l : new List<LootItem>(); }
        public void SetChestContent(Vector3i chestCoord, List<LootItem> items) { chests[chestCoord] = items; }
        public void DeleteChest(Vector3i chestCoord) { chests.Remove(chestCoord); }

        public object GetData(Vector3i coord) { object o; return data.TryGetValue(coord, out o) ? o : null; }
        public void SetData(Vector3i coord, object obj) { data[coord] = obj; }
        public void DeleteData(Vector3i coord) { data.Remove(coord); }
        public object GetData(string key) { object o; return values.TryGetValue(key, out o) ? o : null; }
        public void SetData(string key, object obj) { values[key] = obj; }
        public void DeleteData(string key) { values.Remove(key); }

        public WorldMode Mode { get; set; } = WorldMode.Survival;
    }
}
