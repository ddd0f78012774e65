// Plain stand-in for the Unity engine: axis-aligned box physics. Bodies fall with gravity, take
// forces and drag, rest on and are stopped by solid colliders; each fixed step sends the collision
// and trigger messages; rays test colliders' boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public void AddForce(Vector3 f) => AddForce(f, ForceMode.Force);
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z), ForceMode.Force);
        public void AddForce(Vector3 f, ForceMode mode)
        {
            // The velocity changes at once, so reading velocity right after AddForce already shows
            // the force, and a kinematic body's velocity changes too; Unity stores the force and
            // applies it only in the next physics step, and kinematic bodies ignore it.
            switch (mode)
            {
                case ForceMode.Force: velocity += f * (Time.fixedDeltaTime / mass); break;
                case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += f / mass; break;
                default: velocity += f; break;
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        internal virtual Vector3 LocalSize => Vector3.one;
        internal virtual Vector3 LocalCenter => Vector3.zero;
        public Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                // The size ignores rotation, so a box turned 45 degrees keeps its unturned
                // extents; Unity's bounds grow to enclose the rotated box, and its contacts use
                // the turned box itself.
                var size = Vector3.Scale(LocalSize, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(LocalCenter), size);
            }
        }
        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
        internal override Vector3 LocalSize => size;
        internal override Vector3 LocalCenter => center;
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size * 0.5f;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
        public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        internal bool Overlaps(Bounds o, float eps) =>
            min.x < o.max.x + eps && max.x > o.min.x - eps && min.y < o.max.y + eps && max.y > o.min.y - eps && min.z < o.max.z + eps && max.z > o.min.z - eps;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody rigidbody => collider.attachedRigidbody;
        public Vector3 relativeVelocity { get; internal set; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static HashSet<(Collider, Collider)> triggering = new HashSet<(Collider, Collider)>();

        internal static void Reset() { touching.Clear(); triggering.Clear(); }
        internal static void Forget(Collider c)
        {
            touching.RemoveWhere(p => p.Item1 == c || p.Item2 == c);
            triggering.RemoveWhere(p => p.Item1 == c || p.Item2 == c);
        }

        static List<Collider> Live() => Engine.objects.ToArray().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToList();

        internal static void Step(float dt)
        {
            var cols = Live();
            var solids = cols.Where(c => !c.isTrigger).ToList();
            var contacts = new HashSet<(Collider, Collider)>();
            foreach (var rb in Engine.objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                if (rb.isKinematic || rb.destroyed) continue;
                var v = rb.velocity;
                if (rb.useGravity) v += gravity * dt;
                v *= Math.Max(0, 1 - rb.drag * dt);
                var own = solids.Where(c => c.attachedRigidbody == rb).ToList();
                var others = solids.Where(c => c.attachedRigidbody != rb).ToList();
                // Each axis moves and is resolved on its own, and a blocked axis simply loses its
                // speed, with no bounce, friction or spin; Unity's solver uses physic materials
                // and lets bodies rotate on contact.
                for (int axis = 0; axis < 3; axis++)
                {
                    float move = v[axis] * dt;
                    if (move == 0) continue;
                    var p = rb.transform.position; p[axis] += move; rb.transform.position = p;
                    foreach (var mine in own)
                        foreach (var o in others)
                        {
                            Bounds a = mine.bounds, b = o.bounds;
                            if (!a.Overlaps(b, -1e-4f)) continue;
                            if (Overlapped(a, b, axis, move)) continue;
                            float push = move > 0 ? b.min[axis] - a.max[axis] : b.max[axis] - a.min[axis];
                            p = rb.transform.position; p[axis] += push; rb.transform.position = p;
                            v[axis] = 0;
                            contacts.Add(Pair(mine, o));
                        }
                }
                // A body moved into another collider by its transform (Translate, or placed there)
                // is pushed out along the axis of least overlap, as the engine's solver does.
                foreach (var mine in own)
                    foreach (var o in others)
                    {
                        Bounds a = mine.bounds, b = o.bounds;
                        if (!a.Overlaps(b, -1e-4f)) continue;
                        int axis = 0; float push = float.MaxValue;
                        for (int i = 0; i < 3; i++)
                        {
                            float up = b.max[i] - a.min[i], down = b.min[i] - a.max[i];
                            float d = Math.Abs(up) < Math.Abs(down) ? up : down;
                            if (Math.Abs(d) < Math.Abs(push)) { axis = i; push = d; }
                        }
                        var p = rb.transform.position; p[axis] += push; rb.transform.position = p;
                        if (v[axis] * push < 0) v[axis] = 0;
                        contacts.Add(Pair(mine, o));
                    }
                rb.velocity = v;
            }
            // A pair counts whenever the two sides belong to different rigidbodies and at least
            // one rigidbody exists, so kinematic-versus-static and kinematic-versus-kinematic
            // pairs get collision messages here, which Unity does not send.
            foreach (var a in solids)
                foreach (var b in solids)
                    if (a != b && a.attachedRigidbody != b.attachedRigidbody && (a.attachedRigidbody != null || b.attachedRigidbody != null) && a.bounds.Overlaps(b.bounds, 0.01f))
                        contacts.Add(Pair(a, b));
            var triggers = new HashSet<(Collider, Collider)>();
            foreach (var a in cols)
                foreach (var b in cols)
                    if (a != b && (a.isTrigger || b.isTrigger) && (a.attachedRigidbody != null || b.attachedRigidbody != null) && a.attachedRigidbody != b.attachedRigidbody && a.bounds.Overlaps(b.bounds, 0))
                        triggers.Add(Pair(a, b));
            Report(contacts, ref touching, "OnCollision", true);
            Report(triggers, ref triggering, "OnTrigger", false);
        }

        // True when the two boxes already overlapped before this move along the axis (no push then).
        static bool Overlapped(Bounds a, Bounds b, int axis, float move)
        {
            var c = a.center; c[axis] -= move;
            return new Bounds(c, a.size).Overlaps(b, -1e-4f);
        }

        static (Collider, Collider) Pair(Collider a, Collider b) => a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);

        static void Report(HashSet<(Collider, Collider)> now, ref HashSet<(Collider, Collider)> before, string prefix, bool collision)
        {
            foreach (var p in now) Send(p, prefix + (before.Contains(p) ? "Stay" : "Enter"), collision);
            foreach (var p in before) if (!now.Contains(p)) Send(p, prefix + "Exit", collision);
            before = now;
        }

        static void Send((Collider a, Collider b) p, string message, bool collision)
        {
            Deliver(p.a, p.b, message, collision);
            Deliver(p.b, p.a, message, collision);
        }

        static void Deliver(Collider self, Collider other, string message, bool collision)
        {
            if (self.destroyed || other.destroyed) return;
            object arg = collision ? new Collision { collider = other, relativeVelocity = (other.attachedRigidbody?.velocity ?? Vector3.zero) - (self.attachedRigidbody?.velocity ?? Vector3.zero) } : (object)other;
            var targets = new List<GameObject> { self.gameObject };
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            foreach (var g in targets)
                foreach (var c in g.components.ToArray())
                {
                    // Disabled scripts are skipped here, whereas Unity still sends collision and
                    // trigger messages to disabled MonoBehaviours.
                    if (!(c is MonoBehaviour mb) || !mb.en || mb.destroyed || !mb.started && !mb.awoken) continue;
                    var m = Engine.FindMethod(c.GetType(), message);
                    if (m != null) Engine.Call(c, m, new[] { arg });
                }
        }

        // ---- rays ----
        public static bool Raycast(Ray ray, out RaycastHit hit) => Cast(ray.origin, ray.direction, float.PositiveInfinity, DefaultRaycastLayers, out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Cast(ray.origin, ray.direction, maxDistance, DefaultRaycastLayers, out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) => Cast(ray.origin, ray.direction, maxDistance, layerMask, out hit);
        public static bool Raycast(Vector3 origin, Vector3 direction) => Cast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers, out _);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Cast(origin, direction, maxDistance, DefaultRaycastLayers, out _);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => Cast(origin, direction, maxDistance, layerMask, out _);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Cast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers, out hit);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => Cast(origin, direction, maxDistance, DefaultRaycastLayers, out hit);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) => Cast(origin, direction, maxDistance, layerMask, out hit);

        static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            var dir = direction.normalized;
            float best = float.PositiveInfinity;
            foreach (var c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                var b = c.bounds;
                if (b.Contains(origin)) continue;
                if (RayBox(origin, dir, b, out float d) && d <= maxDistance && d < best)
                {
                    best = d;
                    hit = new RaycastHit { collider = c, distance = d, point = origin + dir * d };
                }
            }
            return hit.collider != null;
        }

        static bool RayBox(Vector3 o, Vector3 d, Bounds b, out float dist)
        {
            float tmin = 0, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < b.min[i] || o[i] > b.max[i]) { dist = 0; return false; }
                    continue;
                }
                float t1 = (b.min[i] - o[i]) / d[i], t2 = (b.max[i] - o[i]) / d[i];
                if (t1 > t2) { var t = t1; t1 = t2; t2 = t; }
                tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
                if (tmin > tmax) { dist = 0; return false; }
            }
            dist = tmin;
            return true;
        }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>
        /// This always returns false in the stub, while Unity tests the point against the actual
        /// shape for every 2D collider type.
        /// </summary>
        public virtual bool OverlapPoint(Vector2 point) => false;
    }

    /// <summary>OverlapPoint tests a world point against the polygon's points, placed by the transform.</summary>
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
        public override bool OverlapPoint(Vector2 point)
        {
            Vector2 p = transform.InverseTransformPoint(point);
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                Vector2 a = points[i], b = points[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
            }
            return inside;
        }
    }
}
