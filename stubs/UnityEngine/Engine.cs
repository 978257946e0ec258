// Stand-in for Unity's player loop, and its one non-Unity member: Engine runs frames at a fixed step,
// calls the life-cycle methods by reflection as Unity does, switches scenes and resets everything
// for a test. Not Unity; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Unity's frame time varies from frame to frame; here every frame lasts exactly this long
        /// before timeScale, so a run of frames repeats exactly.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<MonoBehaviour> invokers = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> lifeCycle = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static AsyncOperation pendingOp;

        public static string ActiveScene = "";
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitRequested;

        /// <summary>Called each frame after FixedUpdate: the 2D physics step.</summary>
        public static event Action PhysicsStep;
        /// <summary>Called each frame after Update and the coroutines: tweens.</summary>
        public static event Action AfterUpdate;
        /// <summary>Called by Reset, for the other stand-ins' own state.</summary>
        public static event Action Resetting;
        /// <summary>Called when Resources.Load makes the blank template for a prefab path: the host
        /// gives it what the absent prefab file would hold.</summary>
        public static event Action<string, GameObject> PrefabLoaded;

        internal static GameObject MakePrefab(string path, string name)
        {
            var template = new GameObject(name, true);
            PrefabLoaded?.Invoke(path, template);
            return template;
        }

        internal class PendingInvoke
        {
            public readonly string method; public float at;
            public PendingInvoke(string m, float at) { method = m; this.at = at; }
        }

        internal static void Register(GameObject g) { objects.Add(g); }
        internal static IEnumerable<GameObject> AllObjects()
        {
            for (int i = 0; i < objects.Count; i++) if (!objects[i].destroyed) yield return objects[i];
        }
        public static GameObject[] Roots() { return AllObjects().Where(g => g.transform.parent == null).ToArray(); }

        // ---------- life cycle ----------
        static MethodInfo LifeCycle(Type type, string name)
        {
            if (lifeCycle.TryGetValue((type, name), out MethodInfo m)) return m;
            m = null;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
            return lifeCycle[(type, name)] = m;
        }

        internal static object Call(Component c, MethodInfo m, object[] args)
        {
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogError("Failed to call function " + m.Name + " of class " + c.GetType().Name + ": " + e.Message); }
            return null;
        }

        static void Message(Component c, string name)
        {
            if (!(c is MonoBehaviour)) return;
            MethodInfo m = LifeCycle(c.GetType(), name);
            if (m == null) return;
            object r = Call(c, m, null);
            // Any message method that returns an IEnumerator runs as a coroutine here, including
            // Awake, OnEnable and the per-frame ones; Unity does this for Start but rejects a
            // coroutine Awake or Update with an error.
            if (r is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
        }

        static void AwakeAndEnable(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken) { c.awoken = true; Message(c, "Awake"); }
            if (c.destroyed || !(c is Behaviour b)) return;
            if (b.enabled && !c.enableCalled && c.gameObject.activeInHierarchy) { c.enableCalled = true; Message(c, "OnEnable"); }
        }

        // The art a scene or prefab would have given a script (its Sprite, AudioClip, Texture fields)
        // is not in the repository: each such field gets a blank placeholder named after it.
        internal static void BlankArt(Component c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    bool art = ft == typeof(Sprite) || ft == typeof(AudioClip) || typeof(Texture).IsAssignableFrom(ft);
                    bool inspector = (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(HideInInspector), false);
                    if (art && inspector && f.GetValue(c) == null)
                    {
                        var blank = (Object)Activator.CreateInstance(ft);
                        blank.name = f.Name;
                        f.SetValue(c, blank);
                    }
                }
        }

        internal static void ResetLifeCycle(Component c)
        {
            c.awoken = c.started = c.enableCalled = false;
            // A clone (MemberwiseClone) gets lists of its own, not its template's.
            if (c is MonoBehaviour mb) { mb.coroutines = new List<Coroutine>(); mb.invokes = new List<PendingInvoke>(); }
        }

        internal static void ComponentAdded(Component c)
        {
            if (!c.gameObject.isAsset && c.gameObject.activeInHierarchy) AwakeAndEnable(c);
        }

        internal static void HierarchyActivated(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray()) AwakeAndEnable(c);
            foreach (Transform child in g.transform.children.ToArray()) HierarchyActivated(child.gameObject);
        }

        internal static void HierarchyDeactivating(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Transform child in g.transform.children.ToArray()) HierarchyDeactivating(child.gameObject);
            Disable(g);
        }
        internal static void HierarchyDeactivatingState(GameObject g)
        {
            Disable(g);
            foreach (Transform child in g.transform.children.ToArray()) HierarchyDeactivatingState(child.gameObject);
        }
        static void Disable(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (c.enableCalled) { c.enableCalled = false; Message(c, "OnDisable"); }
                if (c is MonoBehaviour mb) foreach (Coroutine co in mb.coroutines.ToArray()) Stop(co);
            }
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (value) AwakeAndEnable(b);
            else if (b.enableCalled) { b.enableCalled = false; Message(b, "OnDisable"); }
        }

        // ---------- destruction ----------
        internal static void ScheduleDestroy(Object obj, float t) { doomed.Add((obj, Time.time + t)); }

        // Names of the scene's objects destroyed since it opened, and of those the scene does not
        // hold (Absent): GameObject.Find gives null for them, as Unity does, instead of making them
        // as if the scene held them.
        internal static readonly HashSet<string> gone = new HashSet<string>();
        static int destroying;

        /// <summary>Stand-in only: the open scene holds no object named NAME until a script makes one.</summary>
        public static void Absent(string name) { gone.Add(name); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                destroying++;
                foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
                destroying--;
                foreach (Component c in g.components.ToArray()) DestroyComponent(c);
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                g.OnDestroyedByEngine();
                objects.Remove(g);
                if (destroying == 0) gone.Add(g.name);   // the object destroyed, not its children
            }
            else if (obj is Component c)
            {
                // Unity logs an error when asked to destroy a Transform; this stub drops the
                // request silently.
                if (c is Transform) return;
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else obj.OnDestroyedByEngine();
        }
        static void DestroyComponent(Component c)
        {
            if (c.enableCalled) { c.enableCalled = false; Message(c, "OnDisable"); }
            if (c.awoken) Message(c, "OnDestroy");
            if (c is MonoBehaviour mb) { foreach (Coroutine co in mb.coroutines.ToArray()) Stop(co); mb.invokes.Clear(); }
            c.destroyed = true;
        }

        // ---------- coroutines and invokes ----------
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (mb.destroyed || !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, methodName = name };
            co.stack.Push(routine);
            mb.coroutines.Add(co);
            running.Add(co);
            Advance(co);
            co.stepFrame = Time.frameCount;
            return co;
        }

        internal static void Stop(Coroutine co)
        {
            co.finished = true;
            co.owner.coroutines.Remove(co);
            running.Remove(co);
        }

        static void Advance(Coroutine co)
        {
            co.waitUntil = -1; co.waitEndOfFrame = false; co.waitFor = null; co.waitOp = null;
            while (!co.finished)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(co); return; }
                if (co.finished) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Stop(co); return; }
                    continue;
                }
                object cur = top.Current;
                if (cur is WaitForSeconds w) { co.waitUntil = Time.clock + w.seconds; return; }
                if (cur is WaitForEndOfFrame) { co.waitEndOfFrame = true; return; }
                if (cur is Coroutine other) { if (other.finished) continue; co.waitFor = other; return; }
                if (cur is AsyncOperation op) { if (op.isDone) continue; co.waitOp = op; return; }
                if (cur is IEnumerator nested) { co.stack.Push(nested); continue; }
                // Any other yielded value, null included, resumes after the next Update; in Unity
                // a WaitForFixedUpdate would resume after the physics step instead.
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.finished || co.stepFrame == Time.frameCount && !endOfFrame) return false;
            if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { Stop(co); return false; }
            if (co.waitEndOfFrame != endOfFrame) return false;
            if (co.waitUntil >= 0 && Time.clock + Time.deltaTime * 1e-3 < co.waitUntil) return false;
            if (co.waitFor != null && !co.waitFor.finished) return false;
            if (co.waitOp != null && !co.waitOp.isDone) return false;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in running.ToArray())
                if (Ready(co, endOfFrame)) { co.stepFrame = Time.frameCount; Advance(co); }
        }

        internal static void Track(MonoBehaviour mb) { if (!invokers.Contains(mb)) invokers.Add(mb); }

        static void RunInvokes()
        {
            foreach (MonoBehaviour mb in invokers.ToArray())
            {
                if (mb.destroyed) { invokers.Remove(mb); continue; }
                foreach (PendingInvoke inv in mb.invokes.ToArray())
                {
                    if (Time.time + 1e-4f < inv.at || !mb.invokes.Contains(inv)) continue;
                    mb.invokes.Remove(inv);
                    MethodInfo m = Messages.Fit(mb.GetType(), inv.method, null, out bool pass);
                    if (m == null) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + inv.method + " couldn't be called.");
                    else Call(mb, m, pass ? new object[] { null } : null);
                }
            }
        }

        // ---------- frames ----------
        static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            foreach (GameObject g in objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.awoken) yield return mb;
            }
        }

        static void Phase(string name)
        {
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (mb.started && LifeCycle(mb.GetType(), name) != null && mb.isActiveAndEnabled) Message(mb, name);
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Message(mb, "Start"); }
        }

        /// <summary>Runs n frames of deltaTime = FrameTime × timeScale.</summary>
        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !QuitRequested; i++) Frame();
        }

        static void Frame()
        {
            Time.Advance();
            RunStarts();
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it as often as its
            // fixed step fits the elapsed time. With the default 0.02 s step and this 1/30 s
            // frame, Unity would run it five times every three frames, once or twice per frame.
            Phase("FixedUpdate");
            PhysicsStep?.Invoke();
            RunStarts();
            Phase("Update");
            RunInvokes();
            RunCoroutines(false);
            AfterUpdate?.Invoke();
            Phase("LateUpdate");
            RunCoroutines(true);
            foreach (var d in doomed.ToArray())
                if (Time.time + 1e-4f >= d.at) { doomed.Remove(d); DestroyNow(d.obj); }
            SwitchScene();
            Input.EndFrame();
        }

        // ---------- scenes ----------
        // A synchronous load switches at the end of this frame; an asynchronous one takes LoadFrames.
        internal const int LoadFrames = 15;
        internal static AsyncOperation RequestScene(string name, bool async = false)
        {
            pendingScene = name;
            pendingOp = new AsyncOperation { framesLeft = async ? LoadFrames : 0 };
            return pendingOp;
        }

        static void SwitchScene()
        {
            if (pendingScene == null) return;
            if (pendingOp.framesLeft > 0) pendingOp.framesLeft--;
            if (pendingOp.framesLeft > 0 || !pendingOp.allowSceneActivation) return;
            string name = pendingScene;
            AsyncOperation op = pendingOp;
            pendingScene = null;
            // Every root not kept on load is destroyed whatever LoadSceneMode the caller passed,
            // so an additive load replaces the open scene as a single load would; Unity keeps the
            // open scene's objects on an additive load.
            foreach (GameObject g in Roots()) if (!g.keepOnLoad) DestroyNow(g);
            doomed.RemoveAll(d => d.obj.destroyed);
            OpenScene(name);
            op.done = true;
        }

        /// <summary>Makes NAME the active scene and raises SceneManager.sceneLoaded.</summary>
        public static void OpenScene(string name)
        {
            ActiveScene = name;
            gone.Clear();
            SceneManager.RaiseLoaded(name);
        }

        /// <summary>Forgets every object, timer, input and scene: a fresh start for a test.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) { g.OnDestroyedByEngine(); }
            objects.Clear(); running.Clear(); invokers.Clear(); doomed.Clear(); gone.Clear();
            pendingScene = null; pendingOp = null; ActiveScene = "";
            OpenedUrls.Clear(); QuitRequested = false;
            Time.ResetClock(); Input.EndFrame(); Resources.Clear();
            SceneManager.ClearHandlers();
            PrefabLoaded = null;
            Resetting?.Invoke();
        }
    }
}
