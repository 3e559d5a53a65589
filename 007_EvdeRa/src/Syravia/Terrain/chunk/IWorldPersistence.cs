/*
 * A world's storage: chunks by chunk coordinate, values by string key, beds, chests and objects by
 * voxel or key.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    /// <summary>Where a world keeps its chunks, beds, chests, data and key values.</summary>
    public interface IWorldPersistence
    {
        string seed { get; set; }

        ChunkPersistence Load(int cx, int cy, int cz);
        void Save(int cx, int cy, int cz, ChunkPersistence chunkPersistence);

        void Save(string key, Vector3 value);
        /// <summary>
        /// Loading a float needs its own name, LoadFloat, because C# overloads cannot differ by
        /// return type alone.
        /// </summary>
        Vector3 Load(string key);
        void Save(string key, float value);
        /// <summary>
        /// The default of 0 comes from this declaration whenever a caller goes through the
        /// interface, whatever an implementation declares.
        /// </summary>
        float LoadFloat(string key, float defaultValue = 0);

        void Save(List<Bed> beds);
        List<Bed> LoadBeds();

        List<LootItem> GetChestContent(Vector3i chestCoord);
        void SetChestContent(Vector3i chestCoord, List<LootItem> items);
        void DeleteChest(Vector3i chestCoord);

        object GetData(Vector3i coord);
        void SetData(Vector3i coord, object obj);
        void DeleteData(Vector3i coord);
        /// <summary>
        /// A second store of objects, keyed by string rather than by voxel coordinate.
        /// </summary>
        object GetData(string key);
        void SetData(string key, object obj);
        void DeleteData(string key);

        WorldMode Mode { get; set; }
    }
}
