/*
 * Keeps a moving 12-chunk cube of terrain around the player and handles loading, lighting and
 * announcing chunks on a background worker. FollowPlayer, the block setter, Modify and Save do
 * little more than queue work. InternalFollowPlayer recentres the cube with shift, scans with
 * FindDirtyChunks and handles the nearest chunks first in UpdateChunks, which creates chunks
 * through loadChunk and linkChunk. The chunks array and c0x/c0y/c0z are shared state: an array
 * index plus c0 is a chunk's world chunk coordinate. Edits are applied on the worker, relit and
 * reported through ChunkLoadedEvent, while beds, chests and custom data pass through to
 * persistence.
 */
using System;
using System.Collections.Generic;
using Syravia.Terrain.util;
using Syravia.Terrain.generator;
using Syravia.MathLib;
using System.Linq;
using Syravia.Performance;
using Syravia.Logger;

namespace Syravia.Terrain.chunk
{

    public class PriorityWorld : IWorld
    {
        /// <summary>
        /// Distance from the player, in block units, that GetVisibleSide compares each relative
        /// chunk centre against to decide which faces count as visible.
        /// </summary>
        private const int VisibleSide = 24;
        /// <summary>
        /// Side length of the cubic chunk window, so the window holds 12 chunks on each axis.
        /// </summary>
        private const int MaxChunks = 12;
        /// <summary>
        /// Offset from the window origin to the player's chunk, which is 12 / 2 = 6, so after a
        /// shift the player sits at index 6 of 0..11 on each axis.
        /// </summary>
        private const int OuterRadiusX = MaxChunks / 2;

        /// <summary>
        /// Single background queue that runs following, saving and block edits. Its Pending count
        /// is polled so that long passes can be abandoned when new work arrives.
        /// </summary>
        private BGWorker worker = new BGWorker();
        private IChunkGenerator generator;

        // chunks in the cache
        private int _ChunkCount;

        // the world chunk position of the 0,0,0 chunk
        Chunk[,,] chunks = new Chunk[MaxChunks, MaxChunks, MaxChunks];
        /// <summary>
        /// World chunk coordinate of array index 0 on each axis. Only shift changes these values.
        /// </summary>
        int c0x;
        int c0y;
        int c0z;

        /// <summary>
        /// Latest requested player position. Caller threads write it under posLock, and
        /// InternalFollowPlayer reads it on the worker.
        /// </summary>
        private Vector3i _playerPos;
        object posLock = new object();

        ILightModel lightModel = new LightModel3();


        #region Events
        // events for data changes in the world
        public event ChunkDroppedEventHandler ChunkDroppedEvent
        {
            add { _ChunkDroppedEvent += value; }
            remove { _ChunkDroppedEvent -= value; }
        }

        public event ChunkLoadedEventHandler ChunkLoadedEvent
        {
            add { _ChunkLoadedEvent += value; }
            remove { _ChunkLoadedEvent -= value; }
        }

        public event BlockPlacedDelegate BlockPlacedEvent
        {
            add { _BlockPlacedEvent += value; }
            remove { _BlockPlacedEvent -= value; }
        }

        private ChunkDroppedEventHandler _ChunkDroppedEvent;
        private ChunkLoadedEventHandler _ChunkLoadedEvent;
        private BlockPlacedDelegate _BlockPlacedEvent;
        #endregion





        /// <summary>
        /// Default radii are 96 for the creation and priority radius and 128 for the radius beyond
        /// which chunks are dropped.
        /// </summary>
        public PriorityWorld(IChunkGenerator generator, IWorldPersistence persistence)
          : this(generator, new Vector3i(96, 96, 96), new Vector3i(128, 128, 128), persistence) { }

        public PriorityWorld(IChunkGenerator generator, Vector3i minVisibleRadius, Vector3i maxVisibleRadius, IWorldPersistence persistence)
        {
            this.generator = generator;
            this.persistence = persistence;
            MinVisibleRadius = minVisibleRadius;
            MaxVisibleRadius = maxVisibleRadius;

            try
            {
                // A failed bed load is not fatal, and the world then starts with an empty bed
                // list.
                beds = persistence.LoadBeds();
            }
            catch (Exception)
            {
                beds = new List<Bed>();
            }
            log.InfoFormat("Persistence is {0}", persistence);

            // Started last, after generator, persistence, radii and beds have been assigned.
            worker.Start();
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(PriorityWorld));


        /// <summary>
        /// Number of jobs still waiting on the worker.
        /// </summary>
        public int Pending()
        {
            return worker.Pending();
        }

        /// <summary>
        /// Radius within which chunks will be rendered and which wil be loaded with a higher priority
        /// </summary>
        public Vector3i MinVisibleRadius { get; private set; }

        /// <summary>
        /// Radius within which chunks will be loaded 
        /// </summary>
        public Vector3i MaxVisibleRadius { get; private set; }

        /// <summary>
        /// Queues a recentre so the new radii take effect: chunks outside MaxVisibleRadius are
        /// dropped and empty slots inside MinVisibleRadius get created.
        /// </summary>
        public void SetVisibleRadii(Vector3i MinVisibleRadius, Vector3i MaxVisibleRadius)
        {
            this.MinVisibleRadius = MinVisibleRadius;
            this.MaxVisibleRadius = MaxVisibleRadius;
            worker.submit(InternalFollowPlayer);
        }




        public int ChunkCount
        {
            get { return _ChunkCount; }
        }


        /// <summary>
        /// Queued on the worker, so the save runs after any edits that were already queued.
        /// </summary>
        public void Save()
        {
            worker.submit(InternalSave);
        }


        /// <summary>
        /// Writes each loaded chunk whose persistence is dirty under its world chunk coordinate
        /// (array index plus c0). It then clears the flag so unchanged chunks are not rewritten on
        /// the next save.
        /// </summary>
        private void InternalSave()
        {
            using (new TimeCounter("Saving Chunk"))
            {
                for (int cx = 0; cx < chunks.GetLength(0); cx++)
                {
                    for (int cy = 0; cy < chunks.GetLength(1); cy++)
                    {
                        for (int cz = 0; cz < chunks.GetLength(2); cz++)
                        {
                            Chunk c = chunks[cx, cy, cz];
                            if (c != null && c.persistence.dirty)
                            {
                                persistence.Save(cx + c0x, cy + c0y, cz + c0z, c.persistence);
                                c.persistence.dirty = false;
                            }
                        }
                    }
                }
                // Flags user data for saving, even when no chunk was written.
                UserDataPrefs.isDirty = true;
            }
        }

        /// <summary>
        /// The save job is queued before the worker is asked to stop.
        /// </summary>
        public void Stop()
        {
            Save();
            worker.Stop();
        }

        /// <summary>
        /// Only records the position and queues a pass. When several calls arrive quickly, earlier
        /// passes return at once while later jobs are pending, so the newest position is the one
        /// processed.
        /// </summary>
        public void FollowPlayer(Vector3i point)
        {
            lock (posLock)
            {
                _playerPos = point;
            }
            worker.submit(InternalFollowPlayer);
        }


        /// <summary>
        /// Recentres the window, then repeatedly processes dirty chunks until a round loads nothing
        /// new. Each worker.Pending() check abandons the pass as soon as any other job is queued,
        /// leaving the remaining work to later jobs.
        /// </summary>
        private void InternalFollowPlayer()
        {
            try
            {
                Vector3i point;
                if (worker.Pending() > 0)
                    return;

                lock (posLock)
                {
                    point = _playerPos;
                }

                // The arithmetic right shift turns block coordinates into chunk coordinates and
                // rounds toward negative infinity, so block -1 maps to chunk -1.
                int px = point.X >> Chunk.LogSizeX;
                int py = point.Y >> Chunk.LogSizeY;
                int pz = point.Z >> Chunk.LogSizeZ;

                // going to update the chunks
                int newc0x = px - OuterRadiusX;
                int newc0y = py - OuterRadiusX;
                int newc0z = pz - OuterRadiusX;

                // updating c0
                shift(newc0x, newc0y, newc0z, point);

                // now search for dirty chunks
                bool dirty = true;
                // Loops because UpdateChunks returns true after creating a chunk, and the rescan
                // then picks up chunks whose flags changed.
                while (dirty)
                {
                    if (worker.Pending() > 0)
                        return;

                    List<Vector3i> dirtyChunks = FindDirtyChunks(point).ToList();
                    // Sorting by squared distance from player to chunk centre handles the nearest
                    // chunks first. For example, a centre 10 blocks away (100) comes before one 30
                    // blocks away (900).
                    dirtyChunks.Sort((p1, p2) =>
                    {
                        float v1 = (p1 - point).LengthSquared();
                        float v2 = (p2 - point).LengthSquared();
                        return v1.CompareTo(v2);
                    });

                    // Centres are turned back into chunk coordinates, which UpdateChunks converts
                    // to array indices by subtracting c0.
                    List<Vector3i> chunkIds = dirtyChunks.Select(c => c.ShiftRight(Chunk.LogSize)).ToList();
                    using (new TimeCounter("Update"))
                    {
                        dirty = UpdateChunks(chunkIds, point);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the pass simply ends.
                log.Error(e);
            }
        }

        /// <summary>
        /// Returns the block coordinate of the centre of the chunk at an array index: the world
        /// chunk coordinate is scaled to blocks, then half a chunk is added on each axis.
        /// </summary>
        private Vector3i ChunkCenter(int cx, int cy, int cz)
        {
            return new Vector3i(
              ((cx + c0x) << Chunk.LogSizeX) + (Chunk.SizeX >> 1),
              ((cy + c0y) << Chunk.LogSizeY) + (Chunk.SizeY >> 1),
              ((cz + c0z) << Chunk.LogSizeZ) + (Chunk.SizeZ >> 1)
            );
        }

        /// <returns>true if we did something that may need that we call this method again</returns>
        private bool UpdateChunks(List<Vector3i> dirtyChunks, Vector3i PlayerPos)
        {
            // Set only when this call creates a chunk. Lighting or rendering alone leaves the
            // result false.
            bool loaded = false;
            foreach (Vector3i chunkId in dirtyChunks)
            {
                // Returning false on pending work also ends the caller's loop, leaving the rest to
                // the queued job.
                if (worker.Pending() > 0)
                    return false;

                // Array index from chunk coordinate. Because shift already ran in this pass, each
                // id from FindDirtyChunks maps back to the slot it was found in.
                int cx = chunkId.X - c0x;
                int cy = chunkId.Y - c0y;
                int cz = chunkId.Z - c0z;
                Chunk c = chunks[cx, cy, cz];

                if (c == null)
                {
                    using (new TimeCounter("Update.Generate"))
                    {
                        // loadChunk already stores the chunk. Linking follows so its 27 neighbour
                        // slots point at the surrounding loaded chunks before lighting runs.
                        c = loadChunk(cx, cy, cz);
                        if (c == null)
                            throw new Exception(String.Format("could not load chunk for ({0},{1},{2})", cx, cy, cz));
                        chunks[cx, cy, cz] = c;
                        linkChunk(cx, cy, cz);
                        loaded = true;
                    }
                }

                // A full relight also clears dirtyNeighbor, so the Spread step below is skipped
                // for this chunk.
                if (c.dirtyLight)
                {
                    using (new TimeCounter("Update.Light"))
                    {
                        lightModel.enlight(c);
                        c.dirtyLight = false;
                        c.dirtyNeighbor = ChunkSide.None;
                    }
                }

                if (worker.Pending() > 0)
                    return false;

                // Reached only when neighbour changes remain without a full relight. These are
                // handled by the light model's Spread.
                if (c.dirtyNeighbor != ChunkSide.None)
                {
                    using (new TimeCounter("Update.Neighbors"))
                    {
                        lightModel.Spread(c);
                        c.dirtyNeighbor = ChunkSide.None;
                    }
                }

                if (worker.Pending() > 0)
                    return false;

                // A chunk is announced again when its content changed or when a side now facing
                // the player was not among the sides it was last announced with. For example, a
                // visibleSide of West|East against v West|East|Up re-announces it, while v East
                // alone does not.
                Vector3i center = ChunkCenter(cx, cy, cz);
                Vector3i relativePos = center - PlayerPos;
                ChunkSide v = GetVisibleSide(relativePos);
                if (c.dirty || (c.visibleSide & v) != v)
                {
                    using (new TimeCounter("Update.Render"))
                    {
                        c.visibleSide = v;
                        if (_ChunkLoadedEvent != null)
                            _ChunkLoadedEvent(c, 0);
                        c.dirty = false;
                    }
                }
            }
            return loaded;
        }


        // checks relative position of the chunk center for visible side 
        private ChunkSide GetVisibleSide(Vector3i relativePos)
        {
            // Each axis adds one or both faces. With VisibleSide 24, a relative X of 40 gives East
            // only, -40 gives West only, and 0 gives both.
            return
            (relativePos.X < VisibleSide ? ChunkSide.West : 0)
            | (relativePos.X > -VisibleSide ? ChunkSide.East : 0)
            | (relativePos.Y < VisibleSide ? ChunkSide.Down : 0)
            | (relativePos.Y > -VisibleSide ? ChunkSide.Up : 0)
            | (relativePos.Z < VisibleSide ? ChunkSide.South : 0)
            | (relativePos.Z > -VisibleSide ? ChunkSide.North : 0);
        }




        /// <summary>
        /// Lazily yields the centres of chunks needing work. These are empty slots whose centre
        /// passes MinVisibleRadius.InRadii, and loaded chunks with neighbour changes, content
        /// changes or newly visible sides. Slots outside MinVisibleRadius stay empty until the
        /// player comes closer.
        /// </summary>
        private IEnumerable<Vector3i> FindDirtyChunks(Vector3i point)
        {
            for (int dcx = 0; dcx < chunks.GetLength(0); dcx++)
            {
                for (int dcy = 0; dcy < chunks.GetLength(1); dcy++)
                {
                    for (int dcz = 0; dcz < chunks.GetLength(2); dcz++)
                    {
                        Vector3i center = ChunkCenter(dcx, dcy, dcz);
                        Vector3i relativePos = center - point;
                        ChunkSide v = GetVisibleSide(relativePos);
                        Chunk c = chunks[dcx, dcy, dcz];
                        if (c == null)
                        {
                            // shall we create the chunk? 
                            if (MinVisibleRadius.InRadii(relativePos))
                                yield return center;
                        }
                        else
                        {
                            if (c.dirtyNeighbor != ChunkSide.None || c.dirty || (v & c.visibleSide) != v)
                                yield return center;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the position and queues a follow pass, in the same way as FollowPlayer.
        /// </summary>
        public void InitPlayer(Vector3i point)
        {
            lock (posLock)
            {
                _playerPos = point;
            }
            worker.submit(() => {
                InternalFollowPlayer(); });
        }


        /// <summary>
        /// shift the c0 chunk to the new position, removing chunks on sides
        /// </summary>
        private void shift(int newc0x, int newc0y, int newc0z, Vector3i playerPosition)
        {
            // Built fresh, so slots the move leaves behind end up null and are filled later
            // through loadChunk.
            Chunk[,,] newChunks = new Chunk[chunks.GetLength(0), chunks.GetLength(1), chunks.GetLength(2)];

            // move all (useful) chunks into newChunks
            foreach (Chunk ch in chunks)
            {
                if (ch == null)
                    continue;

                // compute new relative position for that chunk
                int cx = (ch.wx >> Chunk.LogSizeX) - newc0x;
                int cy = (ch.wy >> Chunk.LogSizeY) - newc0y;
                int cz = (ch.wz >> Chunk.LogSizeZ) - newc0z;

                Vector3i chunkCenter = new Vector3i(ch.wx + 16, ch.wy + 16, ch.wz + 16);

                // A chunk is dropped when it leaves MaxVisibleRadius or falls outside the new
                // window. In both cases listeners are told, its links are cut, unsaved changes are
                // written first and the count is lowered.
                if (!MaxVisibleRadius.InRadii(chunkCenter - playerPosition))
                {
                    if (_ChunkDroppedEvent != null)
                        _ChunkDroppedEvent(ch);
                    ch.unlink();
                    if (ch.persistence.dirty)
                        persistence.Save(ch.wx >> Chunk.LogSizeX, ch.wy >> Chunk.LogSizeY, ch.wz >> Chunk.LogSizeZ, ch.persistence);
                    _ChunkCount--;
                    continue;
                }
                if (cx < 0 || cx >= newChunks.GetLength(0) ||
                cy < 0 || cy >= newChunks.GetLength(1) ||
                cz < 0 || cz >= newChunks.GetLength(2))
                {
                    if (_ChunkDroppedEvent != null)
                        _ChunkDroppedEvent(ch);
                    ch.unlink();
                    if (ch.persistence.dirty)
                        persistence.Save(ch.wx >> Chunk.LogSizeX, ch.wy >> Chunk.LogSizeY, ch.wz >> Chunk.LogSizeZ, ch.persistence);
                    _ChunkCount--;
                    continue;
                }


                newChunks[cx, cy, cz] = ch;
            }

            // The origin and the array are replaced together after the loop, so index arithmetic
            // stays consistent for the rest of the pass.
            c0x = newc0x;
            c0y = newc0y;
            c0z = newc0z;

            chunks = newChunks;
        }


        /// <summary>
        /// Fills all 27 neighbour slots of a chunk, using offsets -1..1 on each axis and including
        /// the chunk itself at 0,0,0. Slots outside the window get null.
        /// </summary>
        private void linkChunk(int cx, int cy, int cz)
        {
            Chunk c = chunks[cx, cy, cz];
            if (c == null)
                return;

            for (int x = -1; x < 2; x++)
            {
                for (int y = -1; y < 2; y++)
                {
                    for (int z = -1; z < 2; z++)
                    {
                        Chunk cr = null;
                        if ((cx + x >= 0 && cx + x < MaxChunks) &&
                        (cy + y >= 0 && cy + y < MaxChunks) &&
                        (cz + z >= 0 && cz + z < MaxChunks))
                            cr = chunks[cx + x, cy + y, cz + z];
                        c.link(x, y, z, cr);
                    }
                }
            }
        }

        private void linkChunks(Vector3i PlayerPos)
        {
            // Relinks every slot of the window. Empty slots return early inside linkChunk.
            for (int cx = 0; cx < MaxChunks; cx++)
            {
                for (int cy = 0; cy < MaxChunks; cy++)
                {
                    for (int cz = 0; cz < MaxChunks; cz++)
                    {
                        linkChunk(cx, cy, cz);
                    }
                }
            }
        }




        /// <summary>
        /// lighting for chunks marked as dirty with non-empty sides
        /// </summary>
        /// <returns>number of chunks lit</returns>
        private int lightChunks()
        {
            // Counts only the chunks actually lit: those still flagged dirtyLight, not empty, and
            // with NeighborCount equal to 27.
            int lit = 0;
            foreach (Chunk c in chunks)
            {
                if (c != null &&
                c.dirtyLight &&
                c.NeighborCount == 27 &&
                !c.empty)
                {
                    lightModel.enlight(c);
                    c.dirtyLight = false;
                    lit++;
                }
            }
            return lit;
        }


        /// <returns>number of notification</returns>
        private int NotifyChunkLoaded(out int empty, Chunk lastChunk, ChunkSide side)
        {
            // Announces the edited chunk unconditionally. Then, for each side flag, it announces
            // the adjacent chunk only if that chunk is still dirty, and clearing dirty stops
            // UpdateChunks from announcing it again. The result is 1 plus the neighbours
            // announced; for example, side West|Up with only the west neighbour dirty returns 2.
            int notifyCount = 0;
            empty = 0;

            // notify the last chunk
            if (_ChunkLoadedEvent != null)
                _ChunkLoadedEvent(lastChunk, 10);
            lastChunk.dirty = false;
            notifyCount++;

            // notify dirty neighbors
            if ((side & ChunkSide.West) != 0)
            {
                Chunk c = lastChunk.neighbors[0, 1, 1];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            if ((side & ChunkSide.East) != 0)
            {
                Chunk c = lastChunk.neighbors[2, 1, 1];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            if ((side & ChunkSide.Down) != 0)
            {
                Chunk c = lastChunk.neighbors[1, 0, 1];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            if ((side & ChunkSide.Up) != 0)
            {
                Chunk c = lastChunk.neighbors[1, 2, 1];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            if ((side & ChunkSide.South) != 0)
            {
                Chunk c = lastChunk.neighbors[1, 1, 0];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            if ((side & ChunkSide.North) != 0)
            {
                Chunk c = lastChunk.neighbors[1, 1, 2];
                if (c != null && c.dirty)
                {
                    if (_ChunkLoadedEvent != null)
                        _ChunkLoadedEvent(c, 9);
                    c.dirty = false;
                    notifyCount++;
                }
            }
            return notifyCount;
        }


        private Chunk loadChunk(int cx, int cy, int cz)
        {
            // Block coordinates of the chunk's corner go to the generator, while persistence is
            // keyed by chunk coordinates.
            int wx = (cx + c0x) << Chunk.LogSizeX;
            int wy = (cy + c0y) << Chunk.LogSizeY;
            int wz = (cz + c0z) << Chunk.LogSizeZ;

            ChunkPersistence persist;
            try
            {
                // A failed load is logged and replaced by a fresh ChunkPersistence, so the
                // generator still builds the chunk.
                persist = persistence.Load(cx + c0x, cy + c0y, cz + c0z);
            }
            catch (Exception e)
            {
                log.Error("Unable to load chunk  " + e.StackTrace);
                persist = new ChunkPersistence();
            }

            Chunk chunk = generator.generate(wx, wy, wz, persist);
            _ChunkCount++;
            // mark as need rendering
            chunk.dirty = true;
            chunk.dirtyLight = true;
            chunks[cx, cy, cz] = chunk;
            return chunk;
        }






        #region IWorld implementation

        public Block this[int wx, int wy, int wz]
        {
            get
            {
                // find chunk index where the voxel is to be found
                int cx = (wx >> Chunk.LogSizeX) - c0x;
                int cy = (wy >> Chunk.LogSizeY) - c0y;
                int cz = (wz >> Chunk.LogSizeZ) - c0z;

                // A block outside the window, or in a chunk not yet loaded, reads as Unknown
                // instead of failing.
                if (cx < 0 || cy < 0 || cz < 0 ||
                   cx >= chunks.GetLength(0) ||
                   cy >= chunks.GetLength(1) ||
                   cz >= chunks.GetLength(2))
                    return new Block(BlockTypes.Unknown);

                Chunk c = chunks[cx, cy, cz];
                if (c == null)
                    return new Block(BlockTypes.Unknown);

                // The mask picks the block's coordinate inside its chunk.
                return c[wx & Chunk.MaskX, wy & Chunk.MaskY, wz & Chunk.MaskZ];
            }
            set
            {
                // The edit takes effect only when the worker runs it, so a read just after the
                // setter can still return the old block. BlockPlacedEvent, by contrast, fires
                // right away on the calling thread.
                Vector3i position = new Vector3i(wx, wy, wz);
                worker.submit(() => { setBlockAndRepaint(position, value); });

                if (_BlockPlacedEvent != null)
                    _BlockPlacedEvent(position, value);
            }
        }

        public Block this[Vector3i voxel]
        {
            get
            {
                return this[voxel.X, voxel.Y, voxel.Z];
            }
            set
            {
                this[voxel.X, voxel.Y, voxel.Z] = value;
            }
        }

        public SurfaceProperties GetEnvironment(Vector3i voxel, out int yadj)
        {
            return generator.GetEnvironment(voxel.X, voxel.Y, voxel.Z, out yadj);
        }

        public void Modify(Dictionary<Vector3i, Block> blocks)
        {
            Modify(blocks, null);
        }

        public void Modify(Dictionary<Vector3i, Block> blocks, System.Action OnComplete)
        {
            // The whole dictionary is applied later as one batch on the worker, while one
            // BlockPlacedEvent per entry fires now.
            worker.submit(() => { setBlocksAndRepaint(blocks, OnComplete); });

            if (_BlockPlacedEvent != null)
                foreach (KeyValuePair<Vector3i, Block> block in blocks)
                    _BlockPlacedEvent(block.Key, block.Value);
        }




        private bool updateBlock(Vector3i pos, Block block, out Chunk chunk)
        {
            // Writes one block without relighting. It returns false when the chunk is outside the
            // window or not loaded, and that edit is then skipped. The previous block is kept in
            // chunk.prevs under its in-chunk coordinate for the batch relight.
            int cx = (pos.X >> Chunk.LogSizeX) - c0x;
            int cy = (pos.Y >> Chunk.LogSizeY) - c0y;
            int cz = (pos.Z >> Chunk.LogSizeZ) - c0z;
            if (cx < 0 || cy < 0 || cz < 0 ||
               cx >= chunks.GetLength(0) ||
               cy >= chunks.GetLength(1) ||
               cz >= chunks.GetLength(2))
            {
                chunk = null;
                return false;
            }
            chunk = chunks[cx, cy, cz];
            int x = pos.X & Chunk.MaskX;
            int y = pos.Y & Chunk.MaskY;
            int z = pos.Z & Chunk.MaskZ;
            if (chunk == null)
            {
                return false;
            }
            ChunkSide affected;
            Block prev = chunk.updateBlock(x, y, z, block, out affected);
            chunk.affectedSide |= affected;
            chunk.prevs[new Vector3i(x, y, z)] = prev;
            return true;
        }


        private HashSet<Chunk> updateBlocks(Dictionary<Vector3i, Block> blocks)
        {
            // Each touched chunk appears once however many edits hit it, so each chunk is relit
            // only once.
            HashSet<Chunk> chunks = new HashSet<Chunk>();
            foreach (KeyValuePair<Vector3i, Block> block in blocks)
            {
                Chunk c;
                if (updateBlock(block.Key, block.Value, out c))
                    chunks.Add(c);
            }
            return chunks;
        }


        /// <summary>
        /// update a block, recomputing lights on-the-fly, trigerring chunk update in CPU and GPU
        /// </summary>
        private void setBlockAndRepaint(Vector3i pos, Block block)
        {
            // Applies one edit in order: store the block, relight around it using the previous
            // block, announce the chunk and the dirty neighbours on the affected sides, then run a
            // follow pass for the remaining dirty chunks.
            try
            {
                Chunk chunk;
                Block prev;
                int cx, cy, cz;
                ChunkSide affected;
                using (new TimeCounter("Update Block"))
                {
                    int mcx = (pos.X >> Chunk.LogSizeX) - c0x;
                    int mcy = (pos.Y >> Chunk.LogSizeY) - c0y;
                    int mcz = (pos.Z >> Chunk.LogSizeZ) - c0z;
                    // When the target chunk is outside the window or not loaded, the edit is
                    // discarded and only a follow pass runs.
                    if (mcx < 0 || mcy < 0 || mcz < 0 ||
                       mcx >= chunks.GetLength(0) ||
                       mcy >= chunks.GetLength(1) ||
                       mcz >= chunks.GetLength(2))
                    {
                        InternalFollowPlayer();
                        return;
                    }
                    chunk = chunks[mcx, mcy, mcz];

                    cx = pos.X & Chunk.MaskX;
                    cy = pos.Y & Chunk.MaskY;
                    cz = pos.Z & Chunk.MaskZ;

                    if (chunk == null)
                    {
                        InternalFollowPlayer();
                        return;
                    }

                    prev = chunk.updateBlock(cx, cy, cz, block, out affected);
                }
                using (new TimeCounter("Illuminated Chunk"))
                {
                    lightModel.updateLight(chunk, new Vector3i(cx, cy, cz), prev, block);
                }
                using (new TimeCounter("Notified Chunk"))
                {
                    int _;
                    NotifyChunkLoaded(out _, chunk, affected);
                }
                InternalFollowPlayer();
            }
            catch (Exception e)
            {
                log.Error("Unable to load chunk " + e.Message + e.StackTrace, e);
            }
        }


        /// <summary>
        /// update a block, recomputing lights on-the-fly, trigerring chunk update in CPU and GPU
        /// </summary>
        private void setBlocksAndRepaint(Dictionary<Vector3i, Block> blocks, System.Action OnComplete = null)
        {
            // All blocks are written first. Each touched chunk is then relit once from its
            // collected prevs, which are cleared so the next batch starts empty.
            try
            {
                HashSet<Chunk> affectedChunks = null;
                using (new TimeCounter("Update Block"))
                {
                    affectedChunks = updateBlocks(blocks);
                }
                using (new TimeCounter("Illuminated Chunk"))
                {
                    foreach (Chunk chunk in affectedChunks)
                    {
                        lightModel.updateLight(chunk, chunk.prevs);
                        chunk.prevs.Clear();
                    }
                }
                using (new TimeCounter("Notified Chunk"))
                {
                    foreach (Chunk chunk in affectedChunks)
                    {
                        int _;
                        // Here neighbours are chosen by each chunk's dirtyNeighbor flags, not by
                        // the affectedSide gathered in updateBlock.
                        NotifyChunkLoaded(out _, chunk, chunk.dirtyNeighbor);
                    }
                }
                InternalFollowPlayer();
            }
            catch (Exception e)
            {
                log.Error("Unable to load chunk " + e.Message + e.StackTrace, e);
            }
            // Runs both after success and after a logged exception.
            if (OnComplete != null)
                OnComplete();
        }

        /// <summary>
        /// Assigned in the constructor and used by chunk loading, saving, and the bed, chest and
        /// data calls below.
        /// </summary>
        public IWorldPersistence persistence { get; set; }

        #endregion

        #region Bed

        private List<Bed> beds;
        private OnBedChangedDelegate _BedChanged;

        public event OnBedChangedDelegate BedChanged
        {
            add { _BedChanged += value; }
            remove { _BedChanged -= value; }
        }


        public void AddBed(Bed bed)
        {
            // Remove followed by Add replaces a stored bed that equals this one and puts the new
            // bed last. The list is then saved, and listeners receive the live list.
            beds.Remove(bed);
            beds.Add(bed);
            SaveBeds();
            if (_BedChanged != null)
                _BedChanged(beds);
        }

        public void removeBed(Vector3i bedId)
        {
            // Nothing is saved and no event is raised unless a stored bed equals the probe built
            // from bedId.
            if (beds.Remove(new Bed(bedId, string.Empty)))
            {
                SaveBeds();
                if (_BedChanged != null)
                    _BedChanged(beds);
            }
        }

        private void SaveBeds()
        {
            persistence.Save(beds);
        }

        /// <summary>
        /// Get all beds of the world
        /// </summary>
        public List<Bed> GetBeds()
        {
            // Returns the internal list itself, so callers see later additions and removals.
            return beds;
        }

        #endregion

        #region Chest

        public List<LootItem> GetChestContent(Vector3i chestCoord)
        {
            return persistence.GetChestContent(chestCoord);
        }

        public void SetChestContent(Vector3i chestCoord, List<LootItem> items)
        {
            persistence.SetChestContent(chestCoord, items);
            // Marks user data dirty, which DeleteChest does not.
            UserDataPrefs.isDirty = true;
        }

        public void DeleteChest(Vector3i chestCoord)
        {
            persistence.DeleteChest(chestCoord);
        }

        #endregion

        #region CustomData

        public object GetData(Vector3i coord)
        {
            return persistence.GetData(coord);
        }

        public void SetData(Vector3i coord, object obj)
        {
            persistence.SetData(coord, obj);
            UserDataPrefs.isDirty = true;
        }

        public void DeleteData(Vector3i coord)
        {
            persistence.DeleteData(coord);
        }
        #endregion

        #region PersistentData
        /// <summary>
        /// Gets data by a key.
        /// </summary>
        public object GetData(string key)
        {
            return persistence.GetData(key);
        }

        public void SetData(string key, object obj)
        {
            // Unlike the coordinate overload, this one does not set UserDataPrefs.isDirty.
            persistence.SetData(key, obj);
        }

        public void DeleteData(string key)
        {
            persistence.DeleteData(key);
        }
        #endregion


        public WorldMode Mode
        {
            // The mode is held by persistence, not by the world.
            get { return persistence.Mode; }
            set { persistence.Mode = value; }
        }
    }
}
