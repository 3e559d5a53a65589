// Stand-in for UnityEngine.GameObject: a live object in the Host's registry holding its components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroyOnLoad;
        bool activeSelfFlag = true;
        public string tag = "Untagged";
        public int layer;
        public bool isStatic;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Host.Register(this);
            AddComponentInternal(typeof(Transform));
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            bool before = activeInHierarchy;
            activeSelfFlag = value;
            if (before != activeInHierarchy) Host.ActiveChanged(this, activeInHierarchy);
        }
        public void SetActiveRecursively(bool state)
        {
            foreach (Transform child in transform) child.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }
        public bool CompareTag(string tag) { return this.tag == tag; }

        internal Component AddComponentInternal(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            c.name = name;
            components.Add(c);
            return c;
        }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = AddComponentInternal(type);
            if (c is MonoBehaviour mb && activeInHierarchy) Host.Awaken(mb);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className)
        {
            Type t = Host.FindType(className);
            return t == null ? null : AddComponent(t);
        }

        IEnumerable<Component> Live { get { return components.Where(c => !c.destroyed); } }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return Live.FirstOrDefault(type.IsInstanceOfType); }
        public Component GetComponent(string type) { return Live.FirstOrDefault(c => c.GetType().Name == type); }
        public T[] GetComponents<T>() { return Live.OfType<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return Live.Where(type.IsInstanceOfType).ToArray(); }
        IEnumerable<GameObject> Hierarchy(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in transform)
                foreach (GameObject g in child.gameObject.Hierarchy(includeInactive)) yield return g;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component GetComponentInChildren(Type type)
        {
            return Hierarchy(false).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Hierarchy(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray(); }
        public Component[] GetComponentsInChildren(Type type) { return Hierarchy(false).SelectMany(g => g.GetComponents(type)).ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in Live.ToArray())
                if (c is MonoBehaviour mb) received |= Host.Message(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        /// <summary>
        /// The options argument is ignored, so nothing is logged when no object up the chain
        /// receives the message; in Unity, RequireReceiver logs an error in that case.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        /// <summary>
        /// The options argument is ignored here too, so a broadcast that no object receives logs no
        /// error, unlike Unity under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            foreach (GameObject g in Hierarchy(false).ToArray()) g.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                GameObject root = Host.Objects.FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]);
                Transform found = root == null ? null : root.transform.Find(string.Join("/", parts.Skip(1)));
                return parts.Length == 1 ? root : found == null ? null : found.gameObject;
            }
            return Host.Objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// A tag that no live object carries gives null here, and FindGameObjectsWithTag gives an
        /// empty array; Unity throws a UnityException for a tag that is not defined in the Tag
        /// Manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Host.Objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }
    }
}
