// Stand-in for Unity's 2D physics (Physics2D, Rigidbody2D, Collider2D, Collision2D, Box/CircleCollider2D, LayerMask):
// axis-aligned shapes from the transform, simple bodies, trigger and collision messages, ray and overlap queries. Not Unity; see README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers and the layers the scripts name. The scripts also use numbers: 20 is
        // the enemy bullet layer the pool resets to, 28 and 31 are the walls (Tile, Land); the others
        // are placed so that Stage_Cntr's layer-collision matrix keeps enemies on the land, lets the
        // "Ignore Tile" layers pass through tiles and lets enemy bullets reach slimes and shields;
        // slimes (14) stand on the land and tiles but let enemies and one another pass.
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
            { "Slime", 14 }, { "Enemy", 11 }, { "Enemy Shield", 12 }, { "Enemy Ignore Tile", 13 },
            { "Party's Shield", 15 }, { "Enemy Bullet", 20 }, { "Enemy Bullet Ignore Tile", 23 },
            { "Tile", 28 }, { "Land", 31 }
        };

        int mask;
        public int value { get { return mask; } set { mask = value; } }
        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }

        public static int NameToLayer(string layerName)
        {
            return layerName != null && layers.TryGetValue(layerName, out int layer) ? layer : -1;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Vector2 normal;
        public float distance;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public class Rigidbody2D : Component
    {
        Vector2 v;
        Vector2 force;
        bool sleeping;
        public float gravityScale = 1f;
        public bool isKinematic;
        public bool freezeRotation;   // rotation is not simulated

        public Vector2 velocity { get { return v; } set { v = value; sleeping = false; } }
        public void AddForce(Vector2 f) { force += f; sleeping = false; }
        public void Sleep() { sleeping = true; v = Vector2.zero; force = Vector2.zero; }
        public void WakeUp() { sleeping = false; }

        internal bool Dynamic { get { return !isKinematic; } }
        internal override void OnAttached() { Physics2D.Add(this); }

        // Gravity and the forces since the last step (Unity's ForceMode2D.Force) change a dynamic
        // body's velocity; every awake body then moves by its velocity.
        internal void Integrate(float dt)
        {
            if (sleeping) return;
            if (Dynamic) v += (Physics2D.gravity * gravityScale + force) * dt;
            force = Vector2.zero;
            if (v.x != 0f || v.y != 0f) transform.position += (Vector3)(v * dt);
        }

        // Moves the body out of another by `move` and stops its velocity along -n (into the other).
        internal void Push(Vector2 move, Vector2 n)
        {
            transform.position += (Vector3)move;
            float into = Vector2.Dot(v, n);
            if (into < 0f) v -= n * into;
        }
    }

    // What a solid contact tells each side: the other object.
    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody2D>(); } }

        internal override void OnAttached() { Physics2D.Add(this); }
        internal bool Live { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }
        internal Vector2 Center { get { return transform.TransformPoint(offset); } }
        // A bare collider (neither shape below; the prefab's own is absent) is a point at its place.
        internal virtual Shape WorldShape() { return Shape.Box(Center, Vector2.zero, 0f); }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Shape WorldShape()
        {
            Vector3 s = transform.lossyScale;
            return Shape.Box(Center, new Vector2(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y)), 0f);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Shape WorldShape()
        {
            Vector3 s = transform.lossyScale;
            return Shape.Circle(Center, radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)));
        }
    }

    // A shape in world space: a box (half extents, turned by angle degrees; colliders' boxes are
    // axis-aligned, query boxes may turn) or a circle.
    internal struct Shape
    {
        public Vector2 center, half;
        public float angle, radius;
        public bool circle;

        public static Shape Box(Vector2 c, Vector2 size, float angle) { return new Shape { center = c, half = size / 2f, angle = angle }; }
        public static Shape Circle(Vector2 c, float r) { return new Shape { center = c, radius = r, circle = true }; }

        // The axis-aligned bounds.
        public Vector2 Extent
        {
            get
            {
                if (circle) return new Vector2(radius, radius);
                Vector2 ax = Turn(Vector2.right, angle), ay = Turn(Vector2.up, angle);
                return new Vector2(half.x * Math.Abs(ax.x) + half.y * Math.Abs(ay.x), half.x * Math.Abs(ax.y) + half.y * Math.Abs(ay.y));
            }
        }
        public Vector2 Min { get { return center - Extent; } }
        public Vector2 Max { get { return center + Extent; } }

        static Vector2 Turn(Vector2 p, float degrees)
        {
            if (degrees == 0f) return p;
            float r = degrees * Mathf.Deg2Rad, c = Mathf.Cos(r), s = Mathf.Sin(r);
            return new Vector2(p.x * c - p.y * s, p.x * s + p.y * c);
        }
        Vector2 ToLocal(Vector2 p) { return Turn(p - center, -angle); }

        public bool Contains(Vector2 p)
        {
            if (circle) return (p - center).sqrMagnitude <= radius * radius;
            Vector2 l = ToLocal(p);
            return Math.Abs(l.x) <= half.x && Math.Abs(l.y) <= half.y;
        }

        public bool Overlaps(Shape o)
        {
            if (circle && o.circle) return (o.center - center).sqrMagnitude < (radius + o.radius) * (radius + o.radius);
            if (circle) return o.Overlaps(this);
            if (o.circle)
            {
                Vector2 l = ToLocal(o.center);
                Vector2 near = new Vector2(Mathf.Clamp(l.x, -half.x, half.x), Mathf.Clamp(l.y, -half.y, half.y));
                return (l - near).sqrMagnitude < o.radius * o.radius;
            }
            // Two boxes: separated along one of their four axes, or overlapping.
            Vector2 d = o.center - center;
            foreach (Vector2 axis in new[] { Turn(Vector2.right, angle), Turn(Vector2.up, angle), Turn(Vector2.right, o.angle), Turn(Vector2.up, o.angle) })
                if (Math.Abs(Vector2.Dot(d, axis)) >= Reach(axis) + o.Reach(axis)) return false;
            return true;
        }
        float Reach(Vector2 axis)
        {
            return half.x * Math.Abs(Vector2.Dot(Turn(Vector2.right, angle), axis)) + half.y * Math.Abs(Vector2.Dot(Turn(Vector2.up, angle), axis));
        }

        // The first point along a ray (unit dir) within max; a ray that starts inside hits at once,
        // with the normal against the ray, as Unity reports it.
        public bool Ray(Vector2 origin, Vector2 dir, float max, out float t, out Vector2 normal)
        {
            t = 0f; normal = -dir;
            if (Contains(origin)) return true;
            if (circle)
            {
                Vector2 m = origin - center;
                float b = Vector2.Dot(m, dir), disc = b * b - (m.sqrMagnitude - radius * radius);
                if (b > 0f || disc < 0f) return false;
                t = -b - Mathf.Sqrt(disc);
                normal = (origin + dir * t - center).normalized;
                return t <= max;
            }
            Vector2 o = ToLocal(origin), d = Turn(dir, -angle);
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            Vector2 n = Vector2.zero;
            for (int i = 0; i < 2; i++)
            {
                float oi = i == 0 ? o.x : o.y, di = i == 0 ? d.x : d.y, hi = i == 0 ? half.x : half.y;
                if (Math.Abs(di) < 1e-9f) { if (Math.Abs(oi) > hi) return false; continue; }
                float t1 = (-hi - oi) / di, t2 = (hi - oi) / di;
                if (Math.Min(t1, t2) > enter)
                {
                    enter = Math.Min(t1, t2);
                    n = i == 0 ? new Vector2(-Math.Sign(di), 0f) : new Vector2(0f, -Math.Sign(di));
                }
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            if (enter > exit || enter < 0f || enter > max) return false;
            t = enter;
            normal = Turn(n, angle);
            return true;
        }
    }

    public static class Physics2D
    {
        const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector2 gravity = new Vector2(0f, -9.81f);

        static readonly List<Collider2D> colliders = new List<Collider2D>();
        static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        static readonly int[] ignoredLayers = new int[32];   // bit b of [a]: layers a and b never meet
        static readonly HashSet<(Collider2D, Collider2D)> ignoredPairs = new HashSet<(Collider2D, Collider2D)>();
        // Pairs in contact since the last step; true for a trigger pair.
        static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();

        static Physics2D()
        {
            Engine.PhysicsStep += Step;
            Engine.Resetting += Clear;
        }

        internal static void Add(Collider2D c) { colliders.Add(c); }
        internal static void Add(Rigidbody2D b) { bodies.Add(b); }

        static void Clear()
        {
            colliders.Clear(); bodies.Clear(); ignoredPairs.Clear(); contacts.Clear();
            Array.Clear(ignoredLayers, 0, ignoredLayers.Length);
            gravity = new Vector2(0f, -9.81f);
        }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) { ignoredLayers[layer1] |= 1 << layer2; ignoredLayers[layer2] |= 1 << layer1; }
            else { ignoredLayers[layer1] &= ~(1 << layer2); ignoredLayers[layer2] &= ~(1 << layer1); }
        }

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            if (ignore) ignoredPairs.Add(Key(collider1, collider2));
            else ignoredPairs.Remove(Key(collider1, collider2));
        }

        static (Collider2D, Collider2D) Key(Collider2D a, Collider2D b)
        {
            return a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
        }

        // ---------- the step: move bodies, find contacts, send messages ----------
        class Entry
        {
            public Collider2D collider;
            public Shape shape;
            public Rigidbody2D body;
        }

        static void Step()
        {
            colliders.RemoveAll(c => c.destroyed);
            bodies.RemoveAll(b => b.destroyed);
            foreach (Rigidbody2D b in bodies.ToArray())
                if (!b.destroyed && b.gameObject.activeInHierarchy) b.Integrate(Time.deltaTime);

            List<Entry> live = colliders.Where(c => c.Live)
                .Select(c => new Entry { collider = c, shape = c.WorldShape(), body = c.attachedRigidbody })
                .OrderBy(e => e.shape.Min.x).ToList();
            var now = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < live.Count; i++)
            {
                Entry a = live[i];
                for (int j = i + 1; j < live.Count && live[j].shape.Min.x <= a.shape.Max.x; j++)
                {
                    Entry b = live[j];
                    if (a.body == null && b.body == null || a.body == b.body) continue;
                    if ((ignoredLayers[a.collider.gameObject.layer & 31] & 1 << b.collider.gameObject.layer) != 0) continue;
                    var key = Key(a.collider, b.collider);
                    if (ignoredPairs.Contains(key) || !a.shape.Overlaps(b.shape)) continue;
                    bool trigger = a.collider.isTrigger || b.collider.isTrigger;
                    bool aMoves = a.body != null && a.body.Dynamic, bMoves = b.body != null && b.body.Dynamic;
                    if (!trigger && !aMoves && !bMoves) continue;   // as in Unity: solid contacts need a dynamic body
                    now[key] = trigger;
                    if (!trigger) Separate(a.shape, aMoves ? a.body : null, b.shape, bMoves ? b.body : null);
                }
            }

            var before = contacts;
            contacts = now;
            foreach (var pair in now) Send(pair.Key, pair.Value, before.ContainsKey(pair.Key) ? "Stay" : "Enter");
            foreach (var pair in before)
                if (!now.ContainsKey(pair.Key) && !pair.Key.Item1.destroyed && !pair.Key.Item2.destroyed) Send(pair.Key, pair.Value, "Exit");
        }

        // Pushes the dynamic body (both, half each, when both are) out along the axis of least
        // overlap and stops its velocity into the other. Shapes are taken by their bounds here.
        static void Separate(Shape a, Rigidbody2D aBody, Shape b, Rigidbody2D bBody)
        {
            Vector2 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
            float dx = Math.Min(aMax.x - bMin.x, bMax.x - aMin.x), dy = Math.Min(aMax.y - bMin.y, bMax.y - aMin.y);
            Vector2 n = dx < dy ? new Vector2(a.center.x < b.center.x ? -1f : 1f, 0f) : new Vector2(0f, a.center.y < b.center.y ? -1f : 1f);
            float depth = Math.Min(dx, dy) * (aBody != null && bBody != null ? 0.5f : 1f);
            if (aBody != null) aBody.Push(n * depth, n);
            if (bBody != null) bBody.Push(-n * depth, -n);
        }

        // A trigger pair gets OnTrigger…2D with the other collider, a solid pair OnCollision…2D with
        // a Collision2D that names the other object.
        static void Send((Collider2D, Collider2D) pair, bool trigger, string phase)
        {
            Collider2D a = pair.Item1, b = pair.Item2;
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
            if (!a.destroyed) a.gameObject.SendMessage(message, trigger ? (object)b : new Collision2D { gameObject = b.gameObject }, SendMessageOptions.DontRequireReceiver);
            if (!b.destroyed) b.gameObject.SendMessage(message, trigger ? (object)a : new Collision2D { gameObject = a.gameObject }, SendMessageOptions.DontRequireReceiver);
        }

        // ---------- queries ----------
        static IEnumerable<Collider2D> Queryable(int layerMask)
        {
            foreach (Collider2D c in colliders.ToArray())
                if (c.Live && (layerMask & 1 << c.gameObject.layer) != 0) yield return c;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit2D[] hits = RaycastAll(origin, direction, distance, layerMask);
            return hits.Length > 0 ? hits[0] : new RaycastHit2D();
        }

        // Every collider along the ray, nearest first; a zero direction tests the point at origin.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit2D>();
            bool pointTest = direction.sqrMagnitude < 1e-12f;
            Vector2 dir = pointTest ? Vector2.zero : direction / direction.magnitude;
            foreach (Collider2D c in Queryable(layerMask))
            {
                Shape s = c.WorldShape();
                float t = 0f;
                Vector2 n = Vector2.zero;
                if (pointTest ? !s.Contains(origin) : !s.Ray(origin, dir, distance, out t, out n)) continue;
                hits.Add(new RaycastHit2D { collider = c, point = origin + dir * t, normal = n, distance = t });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            Shape query = Shape.Circle(point, radius);
            return Queryable(layerMask).Where(c => c.WorldShape().Overlaps(query)).ToArray();
        }

        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers)
        {
            Shape query = Shape.Box(point, size, angle);
            return Queryable(layerMask).Where(c => c.WorldShape().Overlaps(query)).ToArray();
        }
    }
}
