// Stand-in for UnityEngine.PlayerPrefs: a real key-value store saved to PlayerPrefs.txt under persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> store;
        static bool dirty;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // One entry a line: type letter, key and value, each escaped.
        static Dictionary<string, object> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[1]), value = Unescape(p[2]);
                        // An i or f line whose value does not parse throws a FormatException here,
                        // on the first read or write of any key, while Unity's PlayerPrefs getters
                        // do not throw.
                        store[key] = p[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
                            : p[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                    }
                return store;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
        static void Set(string key, object value) { Store[key] = value; dirty = true; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Store.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Store.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Store.Remove(key)) dirty = true; }
        public static void DeleteAll() { Store.Clear(); dirty = true; }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var pair in Store)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string value = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
            dirty = false;
        }
        internal static void Flush() { if (dirty) Save(); }
        internal static void Reload() { store = null; dirty = false; }
    }
}
