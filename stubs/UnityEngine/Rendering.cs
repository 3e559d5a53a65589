// Stand-ins for the engine's rendering types: renderers, materials, textures, meshes, cameras (nothing is drawn).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        /// <summary>This renderer's own material (made on first use).</summary>
        public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
    }
    public class MeshRenderer : Renderer { }
    public sealed class Light : Behaviour { }
    public class SkinnedMeshRenderer : Renderer { }

    /// <summary>Holds the shader values it is given.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color { get { return colors.TryGetValue("_Color", out Color c) ? c : Color.white; } set { SetColor("_Color", value); } }
        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
    }

    public class Texture : Object { }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

    /// <summary>A real pixel array (y = 0 is the bottom row; coordinates outside repeat, as the default wrap mode does).</summary>
    public class Texture2D : Texture
    {
        readonly Color[] pixels;
        readonly TextureFormat format;
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// The mipmap argument is ignored: Unity would give the texture a mip chain, but here only
        /// the one pixel array exists.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            pixels = new Color[width * height];
        }
        int Index(int x, int y) { return ((y % height + height) % height) * width + (x % width + width) % width; }
        public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }
        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }
        public void SetPixels32(Color32[] colors) { for (int i = 0; i < pixels.Length; i++) pixels[i] = colors[i]; }
        /// <summary>
        /// Unity uploads the pixels to the GPU here; there is no GPU, so this does nothing, and
        /// GetPixel already sees every SetPixel.
        /// </summary>
        public void Apply() { }
        /// <summary>Nothing is drawn, so the active render target reads as blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.clear);
        }

        public byte[] EncodeToPNG()
        {
            bool alpha = format != TextureFormat.RGB24;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = pixels[y * width + x];
                        z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b);
                        if (alpha) z.WriteByte(c.a);
                    }
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            WriteInt(header, 0, width); WriteInt(header, 4, height);
            header[8] = 8; header[9] = (byte)(alpha ? 6 : 2);
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void WriteInt(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] b = new byte[data.Length + 12];
            WriteInt(b, 0, data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < b.Length - 4; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteInt(b, b.Length - 4, (int)~crc);
            s.Write(b);
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        /// <summary>
        /// Width, height and depth are ignored, where Unity would make a render target of that
        /// size.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { }
    }

    public sealed class Font : Object
    {
        public void RequestCharactersInTexture(string characters) { }
    }

    public sealed class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    /// <summary>Real vertex and index arrays.</summary>
    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color32[] colors32 = new Color32[0];
        int[][] indices = { new int[0] };
        public Bounds bounds { get; private set; }
        public int subMeshCount
        {
            get { return indices.Length; }
            set { Array.Resize(ref indices, value); for (int i = 0; i < value; i++) if (indices[i] == null) indices[i] = new int[0]; }
        }
        public int[] triangles { get { return indices.SelectMany(i => i).ToArray(); } set { indices = new[] { value }; } }
        /// <summary>
        /// Topology is ignored and bounds are not recomputed, where Unity's SetIndices uses the
        /// topology and by default recalculates bounds.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { this.indices[submesh] = indices; }
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; colors32 = new Color32[0]; indices = new[] { new int[0] }; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Vector3 min = vertices[0], max = vertices[0];
            foreach (Vector3 v in vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }
    }
    public enum MeshTopology { Quads = 2 }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); } }
        public static Camera mainCamera { get { return main; } }
        /// <summary>There is no screen: a 4:3 view unless set.</summary>
        public float aspect = 4f / 3f;
        public RenderTexture targetTexture;
        /// <summary>
        /// Unity draws the camera's view into targetTexture here; this stub draws nothing, so a
        /// later ReadPixels gives clear pixels.
        /// </summary>
        public void Render() { }
    }
}
