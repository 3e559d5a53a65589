// Stand-in for UnityEngine.Resources: TextAssets from the files in 007_EvdeRa/Resources, else a blank placeholder object of that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The folder in GAME_RESOURCES_PATH, else the first 007_EvdeRa/Resources found going up from the app's folder.</summary>
        static string Folder
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_RESOURCES_PATH");
                if (!string.IsNullOrEmpty(path)) return path;
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    string candidate = Path.Combine(dir.FullName, "007_EvdeRa", "Resources");
                    if (Directory.Exists(candidate)) return candidate;
                }
                return null;
            }
        }

        // A file whose path without its extension is the given path (as the engine names resources).
        static string FindFile(string path)
        {
            string folder = Folder;
            if (folder == null) return null;
            string dir = Path.Combine(folder, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(path);
            return Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        /// <summary>A data file is a TextAsset (none: null). A prefab is a blank GameObject kept out of the scene (Instantiate copies it); a component type comes on such a prefab.</summary>
        static Object Load(string path, Type type)
        {
            string key = type.FullName + ":" + path;
            if (loaded.TryGetValue(key, out Object found)) return found;
            string file = (type == typeof(Object) || type == typeof(TextAsset)) ? FindFile(path) : null;
            if (file == null && type == typeof(TextAsset)) return null;
            string name = Path.GetFileName(path);
            Object asset;
            if (file != null) asset = new TextAsset(File.ReadAllBytes(file));
            else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Host.Prefab(name);
                asset = typeof(Component).IsAssignableFrom(type) ? prefab.AddComponentInternal(type) : prefab;
            }
            else asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            loaded[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path), isDone = true }; }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] data) { this.data = data; }
        public string text { get { using (var reader = new StreamReader(new MemoryStream(data))) return reader.ReadToEnd(); } }
    }
}
