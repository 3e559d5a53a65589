/*
 * How game code reaches the chunked world: indexers read and write single blocks, Modify writes
 * many, events report chunk and block changes, and chest and data calls match those of
 * IWorldPersistence.
 */
using System.Collections.Generic;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>The voxel world as the game sees it: blocks, streaming around the player, beds, chests, data.</summary>
    public interface IWorld
    {
        Block this[int wx, int wy, int wz] { get; set; }
        /// <summary>
        /// Both indexers take integer voxel coordinates, one as three ints and one as a Vector3i.
        /// </summary>
        Block this[Vector3i voxel] { get; set; }

        Vector3i MinVisibleRadius { get; }
        Vector3i MaxVisibleRadius { get; }

        event ChunkDroppedEventHandler ChunkDroppedEvent;
        event ChunkLoadedEventHandler ChunkLoadedEvent;
        event BlockPlacedDelegate BlockPlacedEvent;
        event OnBedChangedDelegate BedChanged;

        void SetVisibleRadii(Vector3i MinVisibleRadius, Vector3i MaxVisibleRadius);
        void InitPlayer(Vector3i point);
        void FollowPlayer(Vector3i point);
        void Save();
        void Stop();
        int Pending();
        int ChunkCount { get; }

        /// <summary>
        /// Keys of a dictionary, so each position is given at most once per call.
        /// </summary>
        void Modify(Dictionary<Vector3i, Block> blocks);

        void AddBed(Bed bed);
        void removeBed(Vector3i bedId);
        List<Bed> GetBeds();

        List<LootItem> GetChestContent(Vector3i chestCoord);
        void SetChestContent(Vector3i chestCoord, List<LootItem> items);
        void DeleteChest(Vector3i chestCoord);

        object GetData(Vector3i coord);
        void SetData(Vector3i coord, object obj);
        void DeleteData(Vector3i coord);

        WorldMode Mode { get; set; }
        SurfaceProperties GetEnvironment(Vector3i voxel, out int yadj);
        IWorldPersistence persistence { get; set; }
    }
}
