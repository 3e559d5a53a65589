/*
 * Builds each chunk column by column from a seeded height map: every voxel takes the block stored
 * in the chunk's persistence if there is one, otherwise one chosen from its height against the
 * surface height and biome at that x and z. Height, temperature and moisture come from one
 * value-noise function with different salts and lattice sizes. The block array is then run-length
 * encoded twice and wrapped in a Chunk with its spawner positions.
 */
using System.Collections.Generic;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.util;

namespace Syravia.Terrain.generator
{
    /// <summary>
    /// Plain height-map terrain from a seed: smooth hills of rock under a few layers of soil, the
    /// surface and soil chosen by biome (temperature and moisture maps), water up to sea level and
    /// undiggable rock at the bottom.
    /// </summary>
    public class HeightMapGenerator : IChunkGenerator
    {
        /// <summary>
        /// Empty voxels above the surface up to and including this height are water; in default
        /// biomes a surface below it is sand.
        /// </summary>
        public const int SeaLevel = 52;
        const int SoilDepth = 4;

        readonly int seed;

        public HeightMapGenerator(string seed)
        {
            // FNV-1a, so one seed text gives the same world in every run
            unchecked
            {
                uint h = 2166136261;
                foreach (char ch in seed)
                    h = (h ^ ch) * 16777619;
                // The unchecked cast keeps the hash's bits, so the int seed may be negative.
                this.seed = (int)h;
            }
        }

        public Chunk generate(int wx, int wy, int wz, ChunkPersistence persistence)
        {
            var blocks = new Block[Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ];
            var spawners = new HashSet<Vector3i>(new Vector3iEqualityComparer());
            bool empty = true;
            ChunkPersistence.Iterator stored = persistence.iterator();
            // the persistence runs go x, then z, then y fastest
            for (int x = 0; x < Chunk.SizeX; x++)
                for (int z = 0; z < Chunk.SizeZ; z++)
                {
                    int height = Height(wx + x, wz + z);
                    Biome biome = GetBiome(wx + x, wz + z, height);
                    for (int y = 0; y < Chunk.SizeY; y++)
                    {
                        // One stored block is read per voxel in the loop's order; Unknown means
                        // none is stored, so the generated block is used.
                        Block block = stored.next();
                        if (block.id == BlockTypes.Unknown.id)
                            block = new Block(BlockAt(wy + y, height, biome));
                        blocks[x, y, z] = block;
                        if (block.type.spawner)
                            spawners.Add(new Vector3i(x, y, z));
                        // Stays true only if no block in the chunk is visible.
                        empty = empty && !block.type.visible;
                    }
                }
            // Both encodings read the same ids in different dimension orders: the first puts x
            // last, the second z.
            var runLengthX = new RLE3D(Chunk.SizeY, Chunk.SizeZ, Chunk.SizeX, (y, z, x) => blocks[x, y, z].id);
            var runLengthZ = new RLE3D(Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ, (x, y, z) => blocks[x, y, z].id);
            var chunk = new Chunk(wx, wy, wz, blocks, runLengthX, runLengthZ, null, spawners, persistence);
            chunk.empty = empty;
            return chunk;
        }

        public SurfaceProperties GetEnvironment(int x, int y, int z, out int yadj)
        {
            // y is not used: the result depends only on x and z, with yadj and depth always 0.
            yadj = 0;
            int height = Height(x, z);
            return new SurfaceProperties { biome = GetBiome(x, z, height), height = height, depth = 0 };
        }

        static BlockType BlockAt(int y, int height, Biome biome)
        {
            if (y <= 0)
                return BlockTypes.UndiggableRock;
            if (y > height)
                return y <= SeaLevel ? BlockTypes.Water : BlockTypes.None;
            // With height 60, y 57 to 60 are soil, 60 being the top block, and y 1 to 56 are rock.
            if (y <= height - SoilDepth)
                return BlockTypes.Rock;
            bool top = y == height;
            switch (biome)
            {
                case Biome.Desert:
                case Biome.DesertMountain:
                    return top ? BlockTypes.Sand : BlockTypes.SandStone;
                case Biome.Thundra:
                    return top ? BlockTypes.Snow : BlockTypes.Dirt;
                default:
                    return top ? (height < SeaLevel ? BlockTypes.Sand : BlockTypes.Sod) : BlockTypes.Dirt;
            }
        }

        /// <summary>Surface height: two octaves of value noise, 48 to 80.</summary>
        int Height(int x, int z)
        {
            // Each Noise value lies in [0, 1), so values of 0.5 and 0.5 give 48 + 12 + 4 = 64.
            return 48 + (int)(24 * Noise(x, z, 6, 1) + 8 * Noise(x, z, 4, 2));
        }

        Biome GetBiome(int x, int z, int height)
        {
            float temperature = Noise(x, z, 8, 3);
            float moisture = Noise(x, z, 8, 4);
            if (temperature < 0.3f)
                return Biome.Thundra;
            if (temperature > 0.7f)
                return moisture > 0.5f ? Biome.Jungle : (height > 70 ? Biome.DesertMountain : Biome.Desert);
            return moisture > 0.5f ? Biome.OakForest : Biome.PlainsForest;
        }

        /// <summary>Value noise in [0, 1) on a lattice of 2^shift voxels, smoothly interpolated.</summary>
        float Noise(int x, int z, int shift, int salt)
        {
            // The arithmetic shift floors negative coordinates, so the offset in the cell stays in
            // 0 to size - 1: x = -1 with shift 6 gives cell -1, offset 63.
            int ix = x >> shift, iz = z >> shift;
            float size = 1 << shift;
            float fx = Smooth((x - (ix << shift)) / size);
            float fz = Smooth((z - (iz << shift)) / size);
            float a = Lerp(Hash(ix, iz, salt), Hash(ix + 1, iz, salt), fx);
            float b = Lerp(Hash(ix, iz + 1, salt), Hash(ix + 1, iz + 1, salt), fx);
            return Lerp(a, b, fz);
        }

        static float Smooth(float t) { return t * t * (3 - 2 * t); }

        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }

        float Hash(int x, int z, int salt)
        {
            unchecked
            {
                uint h = (uint)(x * 374761393 + z * 668265263 + salt * 1442695041 + seed);
                h = (h ^ (h >> 13)) * 1274126177;
                h ^= h >> 16;
                // The low 24 bits over 2^24 give an exact float in [0, 1), as a float holds 24
                // significant bits.
                return (h & 0xFFFFFF) / (float)0x1000000;
            }
        }
    }
}
