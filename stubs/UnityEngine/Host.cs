// The stand-in engine's own loop (not a Unity class): runs frames for the live objects, as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly Stopwatch Clock = Stopwatch.StartNew();
        internal static bool endOfFrame;
        internal static string pendingLevel;

        internal sealed class Invocation
        {
            internal readonly string method; internal float at; internal readonly float rate;
            internal Invocation(string method, float at, float rate) { this.method = method; this.at = at; this.rate = rate; }
        }

        /// <summary>The live GameObjects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed).ToArray(); } }
        internal static void Register(GameObject go) { objects.Add(go); }
        /// <summary>A GameObject kept out of the scene, as an asset (a prefab) is: not run, not found, copied by Instantiate.</summary>
        internal static GameObject Prefab(string name) { var go = new GameObject(name); objects.Remove(go); return go; }

        /// <summary>Runs one frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, then end-of-frame destroys.</summary>
        public static void Step(float deltaTime)
        {
            Time.unscaledDeltaTime = deltaTime;
            // The step is not capped here: Step(1f) gives a deltaTime of 1 at timeScale 1, while
            // Unity limits deltaTime to Time.maximumDeltaTime, a third of a second by default.
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            endOfFrame = false;
            foreach (MonoBehaviour mb in Running()) if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Start(mb); }
            // FixedUpdate runs exactly once per frame whatever deltaTime is, while Unity calls it
            // once per Time.fixedDeltaTime of elapsed time, so zero, one or several times in a
            // frame.
            foreach (MonoBehaviour mb in Running()) if (mb.started && mb.isActiveAndEnabled) Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Running()) if (mb.started && mb.isActiveAndEnabled) Call(mb, "Update");
            foreach (MonoBehaviour mb in Running())
                foreach (Invocation inv in mb.invocations.ToArray())
                {
                    if (inv.at > Time.time || mb.destroyed) continue;
                    if (inv.rate > 0f) inv.at += inv.rate; else mb.invocations.Remove(inv);
                    Invoke(mb, inv.method, null, false);
                }
            AdvanceCoroutines();
            foreach (MonoBehaviour mb in Running()) if (mb.started && mb.isActiveAndEnabled) Call(mb, "LateUpdate");
            endOfFrame = true;
            AdvanceCoroutines();
            foreach (var d in pendingDestroy.ToArray())
                if (d.Value <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.Key); }
            if (pendingLevel != null) LoadLevelNow();
            PlayerPrefs.Flush();
        }

        /// <summary>Runs the given number of frames of deltaTime seconds each.</summary>
        public static void Run(int frames, float deltaTime = 0.05f)
        {
            for (int i = 0; i < frames; i++) Step(deltaTime);
        }

        /// <summary>Clears every object and the clock (for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            objects.Clear();
            pendingDestroy.Clear();
            pendingLevel = null;
            Time.time = 0f; Time.frameCount = 0; Time.deltaTime = 0f;
            PlayerPrefs.Reload();
        }

        static MonoBehaviour[] Running()
        {
            return objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed && m.awoken).ToArray();
        }

        static void AdvanceCoroutines()
        {
            foreach (GameObject go in objects.ToArray())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    foreach (Coroutine c in mb.coroutines.ToArray())
                        if (!mb.destroyed && go.activeInHierarchy) c.Advance();
                    mb.coroutines.RemoveAll(c => c.done);
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine(owner, routine, methodName);
            owner.coroutines.Add(co);
            co.Advance();
            return co;
        }

        static void Start(MonoBehaviour mb)
        {
            if (Invoke(mb, "Start", null, false) is IEnumerator routine) StartCoroutine(mb, routine, "Start");
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Call(mb, "OnEnable");
        }

        static MethodInfo Find(Type type, string name, int argCount)
        {
            var key = (type, name + "/" + argCount);
            if (methodCache.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == argCount && !mi.IsGenericMethodDefinition);
            methodCache[key] = m;
            return m;
        }

        internal static void Call(MonoBehaviour mb, string name) { Invoke(mb, name, null, false); }

        /// <summary>Calls a method by name (with the value when it takes one); logs what it throws, as the engine does.</summary>
        internal static object Invoke(MonoBehaviour mb, string name, object value, bool withValue)
        {
            MethodInfo m = withValue || value != null ? Find(mb.GetType(), name, 1) : null;
            object[] args = m != null ? new[] { value } : null;
            if (m == null) m = Find(mb.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static bool Message(MonoBehaviour mb, string name, object value)
        {
            if (Find(mb.GetType(), name, 1) == null && Find(mb.GetType(), name, 0) == null) return false;
            if (Invoke(mb, name, value, true) is IEnumerator routine) StartCoroutine(mb, routine, name);
            return true;
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (!ActiveBelow(mb.gameObject, go)) continue;
                if (nowActive) { if (!mb.awoken) Awaken(mb); else if (mb.enabled) Call(mb, "OnEnable"); }
                else
                {
                    if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                    mb.StopAllCoroutines();
                }
            }
        }

        // Whether the object and its parents below top are active themselves (so top's change reaches it).
        static bool ActiveBelow(GameObject g, GameObject top)
        {
            for (Transform t = g.transform; t != top.transform; t = t.parent) if (!t.gameObject.activeSelf) return false;
            return true;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                go.transform.SetParent(null, false);
                go.transform.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
                return;
            }
            if (obj is MonoBehaviour mb)
            {
                if (mb.awoken && mb.isActiveAndEnabled) Call(mb, "OnDisable");
                if (mb.awoken) Call(mb, "OnDestroy");
                mb.coroutines.ForEach(c => c.Stop());
                mb.invocations.Clear();
            }
            // Destroying a Transform destroys its whole GameObject here, while Unity refuses and
            // logs an error saying the Transform component can't be destroyed.
            if (obj is Transform t) { DestroyNow(t.gameObject); return; }
            if (obj is Component comp) comp.owner.components.Remove(comp);
            obj.destroyed = true;
        }

        internal static void LoadLevelNow()
        {
            Application.loadedLevelName = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.dontDestroyOnLoad) DestroyNow(go);
            foreach (MonoBehaviour mb in Running()) Invoke(mb, "OnLevelWasLoaded", Application.loadedLevel, true);
        }

        internal static Type FindType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
        }

        // Instantiate: a new object of each component's type, its serialized fields copied,
        // references inside the copied hierarchy pointed at the copies.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is GameObject || original is Component)
            {
                GameObject source = original as GameObject ?? ((Component)original).gameObject;
                var map = new Dictionary<Object, Object>();
                GameObject copy = CloneTree(source, map);
                foreach (var pair in map) if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
                if (position.HasValue) copy.transform.position = position.Value;
                if (rotation.HasValue) copy.transform.rotation = rotation.Value;
                if (copy.activeInHierarchy)
                    foreach (MonoBehaviour mb in copy.GetComponentsInChildren<MonoBehaviour>()) Awaken(mb);
                return map[original];
            }
            Object clone = original.ShallowCopy();
            clone.name = original.name + "(Clone)";
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name + (map.Count == 0 ? "(Clone)" : ""));
            go.tag = source.tag; go.layer = source.layer;
            go.SetActive(source.activeSelf);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = go.AddComponentInternal(c.GetType());
                if (c is Behaviour b) ((Behaviour)cc).enabled = b.enabled;
                map[c] = cc;
            }
            foreach (Transform child in source.transform)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(go.transform, false);
            }
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    Type ft = f.FieldType;
                    if (typeof(Delegate).IsAssignableFrom(ft) || typeof(IDictionary).IsAssignableFrom(ft)) continue;
                    f.SetValue(to, MapValue(f.GetValue(from), map));
                }
        }

        static object MapValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(MapValue(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(MapValue(item, map));
                return copy;
            }
            // Any other reference type comes back as it is, so a field holding an instance of a
            // plain [Serializable] class is shared by the original and the copy, while Unity's
            // Instantiate gives the copy its own instance.
            return value;
        }
    }
}
