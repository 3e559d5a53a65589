using System.Collections.Generic;
using System.Linq;
using Syravia.MathLib;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Sun and block light in four channels (R, G, B from glowing blocks, S from the sky). Sun falls
    /// straight down at full strength until a block with any sun opacity; then every channel spreads
    /// to the six neighbours, losing one per step plus the opacity of the block it enters.
    /// </summary>
    public class LightModel3 : ILightModel
    {
        struct Pos
        {
            public Chunk c;
            public int x, y, z;
        }

        public void enlight(Chunk chunk)
        {
            Relight(new HashSet<Chunk> { chunk });
        }

        /// <summary>Lets the light of the neighbours' facing layers flow into the chunk.</summary>
        public void Spread(Chunk chunk)
        {
            var queue = new Queue<Pos>();
            SeedBorders(chunk, null, queue);
            Flood(queue, null);
        }

        public void updateLight(Chunk chunk, Vector3i position, Block prev, Block block)
        {
            var set = new HashSet<Chunk>();
            AddReached(chunk, position, set);
            Relight(set);
        }

        public void updateLight(Chunk chunk, Dictionary<Vector3i, Block> prevs)
        {
            var set = new HashSet<Chunk>();
            foreach (Vector3i position in prevs.Keys)
                AddReached(chunk, position, set);
            Relight(set);
        }

        /// <summary>The chunk, the neighbours within light range of a block, and the chunk below (its sun may change).</summary>
        static void AddReached(Chunk chunk, Vector3i p, HashSet<Chunk> set)
        {
            for (int dx = -1; dx < 2; dx++)
                for (int dy = -1; dy < 2; dy++)
                    for (int dz = -1; dz < 2; dz++)
                    {
                        if (!Near(p.X, dx) || !(Near(p.Y, dy) || (dx == 0 && dy == -1 && dz == 0)) || !Near(p.Z, dz))
                            continue;
                        Chunk n = chunk.GetNeighbor(dx, dy, dz);
                        if (n != null)
                            set.Add(n);
                    }
        }

        static bool Near(int local, int d)
        {
            return d == 0 || (d < 0 ? local < BlockLight.MAX : local > Chunk.MaskX - BlockLight.MAX);
        }

        /// <summary>Recomputes the light of a set of chunks from their own blocks, the sky and the chunks around them.</summary>
        void Relight(HashSet<Chunk> set)
        {
            var queue = new Queue<Pos>();
            var sunBottom = new int[Chunk.SizeX, Chunk.SizeZ];
            // upper chunks first, so a chunk below reads the sun its upper neighbour has now
            foreach (Chunk c in set.OrderByDescending(c => c.wy))
            {
                Chunk above = c.GetNeighbor(0, 1, 0);
                for (int x = 0; x < Chunk.SizeX; x++)
                    for (int z = 0; z < Chunk.SizeZ; z++)
                    {
                        bool sun = above == null || above.blocks[x, 0, z].light.S == BlockLight.MAX;
                        sunBottom[x, z] = Chunk.SizeY;
                        for (int y = Chunk.SizeY - 1; y >= 0; y--)
                        {
                            Block b = c.blocks[x, y, z];
                            BlockLight light = b.type.getLight(b.data);
                            sun = sun && b.Opacity.S == 0;
                            if (sun)
                            {
                                light.S = BlockLight.MAX;
                                sunBottom[x, z] = y;
                            }
                            c.blocks[x, y, z].light = light;
                            if (light.R != 0 || light.G != 0 || light.B != 0 || (!sun && light.S != 0))
                                queue.Enqueue(new Pos { c = c, x = x, y = y, z = z });
                        }
                    }
                // direct sun needs to spread only where it borders blocks without it: at the bottom
                // of its column, beside a shorter column or at the chunk's edge
                for (int x = 0; x < Chunk.SizeX; x++)
                    for (int z = 0; z < Chunk.SizeZ; z++)
                        for (int y = sunBottom[x, z]; y < Chunk.SizeY; y++)
                        {
                            if (y == sunBottom[x, z] || x == 0 || z == 0 || x == Chunk.MaskX || z == Chunk.MaskZ
                                || sunBottom[x - 1, z] > y || sunBottom[x + 1, z] > y || sunBottom[x, z - 1] > y || sunBottom[x, z + 1] > y)
                                queue.Enqueue(new Pos { c = c, x = x, y = y, z = z });
                        }
                c.dirty = true;
            }
            foreach (Chunk c in set)
                SeedBorders(c, set, queue);
            Flood(queue, set);
        }

        /// <summary>Queues the lit blocks of each face neighbour's layer that touches the chunk (neighbours outside skip).</summary>
        static void SeedBorders(Chunk c, HashSet<Chunk> skip, Queue<Pos> queue)
        {
            for (int dir = 0; dir < 6; dir++)
            {
                Vector3i d = BlockFace.normal[dir];
                Chunk n = c.GetNeighbor(d.X, d.Y, d.Z);
                if (n == null || (skip != null && skip.Contains(n)))
                    continue;
                for (int a = 0; a < Chunk.SizeX; a++)
                    for (int b = 0; b < Chunk.SizeX; b++)
                    {
                        // the layer of n facing c: the axis of d is fixed at n's near side
                        int x = d.X == 0 ? a : (d.X > 0 ? 0 : Chunk.MaskX);
                        int y = d.Y == 0 ? (d.X == 0 ? b : a) : (d.Y > 0 ? 0 : Chunk.MaskY);
                        int z = d.Z == 0 ? b : (d.Z > 0 ? 0 : Chunk.MaskZ);
                        if (n.blocks[x, y, z].light.canSpread())
                            queue.Enqueue(new Pos { c = n, x = x, y = y, z = z });
                    }
            }
        }

        /// <summary>Spreads light from the queued blocks; only into chunks of the set, when there is one.</summary>
        static void Flood(Queue<Pos> queue, HashSet<Chunk> set)
        {
            while (queue.Count > 0)
            {
                Pos p = queue.Dequeue();
                BlockLight light = p.c.blocks[p.x, p.y, p.z].light;
                if (!light.canSpread())
                    continue;
                light = light - 1;
                for (int dir = 0; dir < 6; dir++)
                {
                    Pos q;
                    if (!Step(p, BlockFace.normal[dir], out q) || (set != null && !set.Contains(q.c)))
                        continue;
                    Block target = q.c.blocks[q.x, q.y, q.z];
                    BlockLight reached = light - target.Opacity;
                    if (reached.AnyG(target.light))
                    {
                        q.c.blocks[q.x, q.y, q.z].light = target.light.max(reached);
                        q.c.dirty = true;
                        queue.Enqueue(q);
                    }
                }
            }
        }

        /// <summary>The block next to p in direction d, crossing into a linked neighbour chunk; false when that one is not loaded.</summary>
        static bool Step(Pos p, Vector3i d, out Pos q)
        {
            int x = p.x + d.X, y = p.y + d.Y, z = p.z + d.Z;
            int cx = x < 0 ? -1 : (x > Chunk.MaskX ? 1 : 0);
            int cy = y < 0 ? -1 : (y > Chunk.MaskY ? 1 : 0);
            int cz = z < 0 ? -1 : (z > Chunk.MaskZ ? 1 : 0);
            q = new Pos { c = p.c.GetNeighbor(cx, cy, cz), x = x & Chunk.MaskX, y = y & Chunk.MaskY, z = z & Chunk.MaskZ };
            return q.c != null;
        }
    }
}
