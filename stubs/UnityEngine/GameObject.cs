// Stand-in for Unity's GameObject: activation, tags, layers, components, messages, and Find, which
// stands in for the absent scene (a name that exists nowhere is made on the spot). Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform trans;
        bool activeSelfFlag = true;
        string tagName = "Untagged";
        internal bool keepOnLoad;
        internal bool isAsset;   // a Resources.Load template: never in the scene, no life cycle
        internal bool childrenListed;   // Transform.Find and GetComponent give null for what is not there

        /// <summary>Stand-in only: this object's children and components are exactly those it has (a prefab's).</summary>
        public void ListChildren() { childrenListed = true; }
        /// <summary>
        /// A plain field here takes any number, while Unity's layer property reports an error for a
        /// value outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            trans = new Transform();
            trans.owner = this;
            components.Add(trans);
            if (!asset) Engine.Register(this);
        }

        public Transform transform { get { return trans; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is stored here, including a tag that is not defined, and null becomes
        /// Untagged; Unity throws when the tag is not defined in the project.
        /// </summary>
        public string tag { get { return tagName; } set { tagName = value ?? "Untagged"; } }
        public bool CompareTag(string t) { return tagName == t; }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset) return false;
                for (Transform t = trans; t != null; t = t.parent) if (!t.gameObject.activeSelfFlag) return false;
                return true;
            }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value || destroyed) return;
            bool parentActive = trans.parent == null || trans.parent.gameObject.activeInHierarchy;
            if (isAsset || !parentActive) { activeSelfFlag = value; return; }
            if (value) { activeSelfFlag = true; Engine.HierarchyActivated(this); }
            else { Engine.HierarchyDeactivating(this); activeSelfFlag = false; }
        }

        internal void ReplaceTransform(Transform t)
        {
            int i = components.IndexOf(trans);
            t.CopyFrom(trans);
            components[i] = t;
            trans = t;
        }

        // ---------- components ----------
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (!type.IsInstanceOfType(trans)) ReplaceTransform((Transform)Activator.CreateInstance(type));
                return trans;
            }
            var c = (Component)Activator.CreateInstance(type);
            Engine.BlankArt(c);
            c.owner = this;
            components.Add(c);
            c.OnAttached();
            Engine.ComponentAdded(c);
            return c;
        }

        // Stands in for the scene or prefab: a missing concrete component is added on first request,
        // unless the host listed the object (ListChildren).
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            if (destroyed || childrenListed || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return null;
            return AddComponent(type);
        }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(trans, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeSelf) return;
            list.AddRange(t.gameObject.components.OfType<T>());
            foreach (Transform child in t.children.ToArray()) Collect(child, includeInactive, list);
        }
        /// <summary>
        /// This stub never checks whether objects are active, so inactive objects in the parent
        /// chain are searched as well. Unity's GetComponentInParent without includeInactive returns
        /// only components on active objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = trans; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components) if (c is T found) return found;
            return default(T);
        }

        // ---------- messages ----------
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            if (!Messages.Deliver(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---------- searches ----------
        // Finds an active object by name or path. An object that exists but is inactive gives null, as
        // in Unity; a name that exists nowhere (and was not destroyed) is made, standing in for the
        // scene's object.
        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            GameObject found = null;
            bool exists = false;
            foreach (GameObject g in Engine.AllObjects())
            {
                if (g.name != parts[parts.Length - 1] || !MatchesPath(g.trans, parts)) continue;
                exists = true;
                if (g.activeInHierarchy) { found = g; break; }
            }
            if (found != null || exists || Engine.gone.Contains(parts[parts.Length - 1])) return found;
            GameObject root = Engine.AllObjects().FirstOrDefault(g => g.name == parts[0] && g.trans.parent == null)
                ?? Engine.AllObjects().FirstOrDefault(g => g.name == parts[0])
                ?? new GameObject(parts[0]);
            Transform t = root.trans;
            for (int i = 1; i < parts.Length; i++) t = t.Find(parts[i]);
            return t.gameObject.activeInHierarchy ? t.gameObject : null;
        }
        static bool MatchesPath(Transform t, string[] parts)
        {
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.name != parts[i]) return false;
                t = t.parent;
            }
            return true;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        /// <summary>
        /// A tag that is not defined simply matches nothing here and gives an empty array, whereas
        /// Unity throws a UnityException; FindWithTag and FindGameObjectWithTag inherit this.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.AllObjects().Where(g => g.tagName == tag && g.activeInHierarchy).ToArray();
        }

        // ---------- cloning ----------
        internal GameObject CloneHierarchy(Dictionary<Object, Object> map, Transform parent)
        {
            var copy = new GameObject(name, false);
            copy.activeSelfFlag = false;   // activated after the whole hierarchy is copied
            copy.tagName = tagName;
            copy.layer = layer;
            copy.childrenListed = childrenListed;
            map[this] = copy;
            if (!(trans.GetType() == typeof(Transform))) copy.ReplaceTransform((Transform)Activator.CreateInstance(trans.GetType()));
            copy.trans.CopyLocal(trans);
            map[trans] = copy.trans;
            if (parent != null) copy.trans.SetParent(parent, false);
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                var cc = (Component)c.MemberwiseCloneObject();
                cc.Renew();
                cc.owner = copy;
                Engine.ResetLifeCycle(cc);
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in trans.children.ToArray())
            {
                GameObject cg = child.gameObject.CloneHierarchy(map, copy.trans);
                cg.activeSelfFlag = child.gameObject.activeSelfFlag;
            }
            copy.pendingActive = activeSelfFlag || isAsset;
            return copy;
        }
        bool pendingActive;
        internal void ActivateClone()
        {
            foreach (Component c in components) c.OnAttached();
            foreach (Transform child in trans.children) child.gameObject.AttachAll();
            if (pendingActive) SetActive(true);
        }
        void AttachAll()
        {
            foreach (Component c in components) c.OnAttached();
            foreach (Transform child in trans.children) child.gameObject.AttachAll();
        }

        internal override void OnDestroyedByEngine()
        {
            base.OnDestroyedByEngine();
            foreach (Component c in components) c.destroyed = true;
        }
    }

    // SendMessage's delivery: every component with a method of that name and a fitting parameter.
    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        internal static MethodInfo[] Methods(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
            return cache[(type, name)] = list.ToArray();
        }

        internal static MethodInfo Fit(Type type, string name, object value, out bool passValue)
        {
            passValue = false;
            MethodInfo[] ms = Methods(type, name);
            if (value != null)
                foreach (MethodInfo m in ms)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value)) { passValue = true; return m; }
                }
            foreach (MethodInfo m in ms) if (m.GetParameters().Length == 0) return m;
            if (value == null)
                foreach (MethodInfo m in ms)
                    if (!m.GetParameters()[0].ParameterType.IsValueType) { passValue = true; return m; }
            return null;
        }

        internal static bool Deliver(GameObject g, string name, object value)
        {
            bool any = false;
            foreach (Component c in g.components.ToArray())
            {
                if (c.destroyed) continue;
                MethodInfo m = Fit(c.GetType(), name, value, out bool pass);
                if (m == null) continue;
                any = true;
                object result = Engine.Call(c, m, pass ? new[] { value } : null);
                if (result is System.Collections.IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            return any;
        }
    }
}
