using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.renderer;
using Syravia.Terrain.util;
using UnityEngine;
using Xunit;

public class MeshingTests : GameTest
{
    /// <summary>A world streamed around a player standing at `at`, held by the scene's MasterDatabase.</summary>
    internal static TerrainLoader OpenWorld(Vector3 at)
    {
        Dbg.debugLevel = DEBUGLEVEL.ERROR;
        TerrainLoader.GlobalPersistence = new MemoryWorldPersistence("meshing");
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = at;
        var loader = new GameObject("Terrain") { tag = "Terrain" }.AddComponent<TerrainLoader>();
        loader.player = player.transform;
        new GameObject("Master").AddComponent<MasterDatabase>().terrain = loader;
        loader.world.SetVisibleRadii(new Vector3i(32, 32, 32), new Vector3i(64, 64, 64));
        Host.Step(0.02f);
        Modify(loader.world, new Dictionary<Vector3i, Block>());
        return loader;
    }

    /// <summary>Applies the blocks and waits until the world's worker has done so.</summary>
    internal static void Modify(IWorld world, Dictionary<Vector3i, Block> blocks)
    {
        var done = new ManualResetEventSlim();
        ((PriorityWorld)world).Modify(blocks, done.Set);
        Assert.True(done.Wait(120000));
    }

    /// <summary>A chunk's cells, all air in full sun.</summary>
    static Block[,,] Air()
    {
        var blocks = new Block[Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ];
        foreach (int i in Enumerable.Range(0, Chunk.SizeX * Chunk.SizeY * Chunk.SizeZ))
            blocks[i / (Chunk.SizeY * Chunk.SizeZ), i / Chunk.SizeZ % Chunk.SizeY, i % Chunk.SizeZ] = new Block(BlockTypes.None, 0, new BlockLight(0, 0, 0, BlockLight.MAX));
        return blocks;
    }

    /// <summary>The mesh of a chunk at the origin holding these cells, every side visible.</summary>
    static Mesh Render(Block[,,] blocks)
    {
        var chunk = new Chunk(0, 0, 0, blocks, new RLE3D(Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ, (y, z, x) => blocks[x, y, z].id),
            new RLE3D(Chunk.SizeX, Chunk.SizeY, Chunk.SizeZ, (x, y, z) => blocks[x, y, z].id), null, new HashSet<Vector3i>(), null);
        chunk.empty = false;
        chunk.visibleSide = (ChunkSide)63;
        var mesh = new Mesh();
        new ChunkRendererRLE3().Render(chunk).ToMesh(mesh);
        return mesh;
    }

    [Fact]
    public void ChunkMeshMergesFacesWhereAirMeetsStoneLitByTheCellsInFront()
    {
        Block[,,] blocks = Air();
        blocks[10, 10, 10] = blocks[11, 10, 10] = new Block(BlockTypes.Rock);
        blocks[12, 10, 10] = new Block(BlockTypes.None, 0, BlockLight.DARK);
        Mesh mesh = Render(blocks);

        // ten stone faces meet air; the two cells' faces on each side merge into one quad
        int[] quads = mesh.triangles;
        Assert.Equal(6, quads.Length / 4);
        for (int q = 0; q < quads.Length; q += 4)
        {
            Color32[] corners = quads.Skip(q).Take(4).Select(v => mesh.colors32[v]).ToArray();
            Color32 c = corners[0];
            Assert.All(corners, v => Assert.Equal((c.r & 3, c.g & 3, c.b & 3, c.a), (v.r & 3, v.g & 3, v.b & 3, v.a)));
            // low bits: the face normal plus one; alpha: four corner sun lights times four
            bool east = (c.r & 3) == 2;
            Assert.Equal(east ? 3 * BlockLight.MAX * 4 : 4 * BlockLight.MAX * 4, c.a);
        }
        Assert.Equal(new[] { 10f, 12f }, quads.Take(4).Select(v => mesh.vertices[v].x).Distinct().OrderBy(x => x));
    }

    [Fact]
    public void GrassSideTakesTheTopTextureOverAStepAndPlantsAreLitLikeFaces()
    {
        Block[,,] blocks = Air();
        blocks[10, 10, 10] = new Block(BlockTypes.Sod);
        blocks[10, 9, 11] = new Block(BlockTypes.Dirt); // below the grass's +z face
        blocks[20, 10, 20] = new Block(BlockTypes.Wheat, 0, new BlockLight(0, 0, 0, 8));
        Mesh mesh = Render(blocks);

        // a face's texture column is the high bits of its v; its normal's x, z plus one the low bits of red, blue
        int[] quads = mesh.triangles;
        int Texture(int dz) => quads.Where((v, q) => q % 4 == 0 && mesh.vertices[v].y == 10 && (mesh.colors32[v].b & 3) == dz + 1 && mesh.colors32[v].r % 4 == 1)
            .Select(v => (int)mesh.uv[v].y >> 4).Single();
        Assert.Equal(0, Texture(1));
        Assert.Equal(1, Texture(-1));
        // the wheat's two quads: sun 8 makes 8 * 16, as a face whose four corners have sun 8
        Assert.All(quads.Where(v => mesh.vertices[v].x >= 20).Select(v => mesh.colors32[v].a), a => Assert.Equal(128, a));
    }

    [Fact]
    public void CameraRayThroughOpenAirFindsNoWall()
    {
        var at = new Vector3(8.5f, 62f, 8.5f);
        var world = OpenWorld(at).world;
        var air = new Dictionary<Vector3i, Block>();
        for (int x = 0; x < 16; x++)
            for (int y = 0; y < 3; y++)
                air[new Vector3i(x, 62 + y, 8)] = new Block(BlockTypes.None);
        Modify(world, air);

        var view = new GameObject("ThirdCamera").AddComponent<LDBthirdViewControl>();
        Assert.Equal(100f, view.RayCastForSolid(at, at + new Vector3(6, 0, 0)));
    }
}
