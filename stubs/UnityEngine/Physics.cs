// Stands in for the Unity engine (UnityEngine): box-shaped colliders, raycasts, triggers and the
// character controller. No rigid-body dynamics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin { get; }
        public Vector3 direction { get; }
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger { get; set; }

        internal virtual Vector3 localCenter => Vector3.zero;
        internal virtual Vector3 localSize => Vector3.one;

        // The world box around the collider, its rotation taken into its extents.
        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            var t = transform;
            Vector3 c = t.TransformPoint(localCenter), e = Vector3.Scale(t.lossyScale, localSize) / 2;
            Quaternion r = t.rotation;
            Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
            e = new Vector3(Math.Abs(e.x),Math.Abs(e.y), Math.Abs(e.z));
            var w = new Vector3(
                Math.Abs(ax.x) * e.x + Math.Abs(ay.x) * e.y + Math.Abs(az.x) * e.z,
                Math.Abs(ax.y) * e.x + Math.Abs(ay.y) * e.y + Math.Abs(az.y) * e.z,
                Math.Abs(ax.z) * e.x + Math.Abs(ay.z) * e.y + Math.Abs(az.z) * e.z);
            // The result is the axis-aligned box enclosing the rotated one, so raycasts and
            // overlaps against a rotated collider also hit the space around its corners, unlike
            // Unity, which tests the oriented box.
            min = c - w;
            max = c + w;
        }

        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;

        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            if (!Live || !Intersect(ray.origin, ray.direction, out float d) || d > maxDistance) return false;
            hit = new RaycastHit { collider = this, distance = d, point = ray.origin + ray.direction * d };
            return true;
        }

        internal bool Intersect(Vector3 o, Vector3 dir, out float dist)
        {
            Bounds(out var min, out var max);
            float tmin = 0, tmax = float.PositiveInfinity;
            dist = 0;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? dir.x : i == 1 ? dir.y : dir.z;
                float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                if (Math.Abs(di) < 1e-8f)
                {
                    if (oi < lo || oi > hi) return false;
                    continue;
                }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                if (t1 > t2) (t1, t2) = (t2, t1);
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            // A ray that starts inside the box hits it at distance 0 here, unlike Unity, where a
            // raycast does not detect a collider that contains its origin.
            dist = tmin;
            return true;
        }

        internal bool Overlaps(Collider other)
        {
            Bounds(out var a0, out var a1);
            other.Bounds(out var b0, out var b1);
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero, size = Vector3.one;
        internal override Vector3 localCenter => center;
        internal override Vector3 localSize => size;
        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            var b = (BoxCollider)clone;
            (b.center, b.size, b.enabled, b.isTrigger) = (center, size, enabled, isTrigger);
        }
    }

    // A marker: as in Unity, a trigger reports only a collider that moves with a rigidbody or a
    // character controller.
    public class Rigidbody : Component { }

    // Moves a box of 2·radius × height × 2·radius, stopped by solid colliders.
    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2;
        public Vector3 center = Vector3.zero;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        internal override Vector3 localCenter => center;
        internal override Vector3 localSize => new Vector3(radius * 2, height, radius * 2);

        public CollisionFlags Move(Vector3 motion)
        {
            var flags = CollisionFlags.None;
            Vector3 start = transform.position;
            var solids = Physics.Colliders().Where(c => !c.isTrigger && c.gameObject != gameObject).ToList();
            for (int axis = 0; axis < 3; axis++)
            {
                float step = axis == 0 ? motion.x : axis == 1 ? motion.y : motion.z;
                if (step == 0) continue;
                var before = solids.Where(Overlaps).ToList();
                var p = transform.position;
                transform.position = p + (axis == 0 ? new Vector3(step, 0, 0) : axis == 1 ? new Vector3(0, step, 0) : new Vector3(0, 0, step));
                var blocker = solids.FirstOrDefault(c => !before.Contains(c) && Overlaps(c));
                if (blocker == null) continue;
                transform.position = p + Clip(axis, step, blocker);
                flags |= axis != 1 ? CollisionFlags.Sides : step < 0 ? CollisionFlags.Below : CollisionFlags.Above;
            }
            isGrounded = (flags & CollisionFlags.Below) != 0;
            velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
            return flags;
        }

        // How far along the axis the box may go before it touches the blocker.
        Vector3 Clip(int axis, float step, Collider blocker)
        {
            var p = transform.position;
            transform.position = p - (axis == 0 ? new Vector3(step, 0, 0) : axis == 1 ? new Vector3(0, step, 0) : new Vector3(0, 0, step));
            Bounds(out var a0, out var a1);
            blocker.Bounds(out var b0, out var b1);
            float Get(Vector3 v) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
            float room = step > 0 ? Get(b0) - Get(a1) : Get(b1) - Get(a0);
            if (step > 0 ? room < 0 : room > 0) room = 0;
            room = step > 0 ? Math.Min(step, room) : Math.Max(step, room);
            return axis == 0 ? new Vector3(room, 0, 0) : axis == 1 ? new Vector3(0, room, 0) : new Vector3(0, 0, room);
        }

        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            var c = (CharacterController)clone;
            (c.radius, c.height, c.center, c.enabled) = (radius, height, center, enabled);
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Fixed and read-only here, unlike Unity, where Physics.gravity can be set.
        /// </summary>
        public static Vector3 gravity => new Vector3(0, -9.81f, 0);
        const int DefaultRaycastLayers = ~4;

        internal static IEnumerable<Collider> Colliders() =>
            Engine.ActiveObjects().SelectMany(g => g.components).OfType<Collider>().Where(c => c.Live);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            var dir = direction.normalized;
            foreach (var c in Colliders())
                if ((layerMask & 1 << c.gameObject.layer) != 0 && c.Intersect(origin, dir, out float d) && d <= distance && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c, distance = d, point = origin + dir * d };
                }
            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) =>
            Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);

        // Sends OnTriggerEnter/Exit to both sides of each trigger pair that starts or stops
        // overlapping; one side must move with a rigidbody or a character controller.
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Triggers()
        {
            var all = Colliders().ToList();
            var movers = all.Where(c => c is CharacterController || c.GetComponent(typeof(Rigidbody)) != null).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var m in movers)
                foreach (var c in all)
                    if (c != m && (c.isTrigger || m.isTrigger) && !(movers.Contains(c) && now.Contains((c, m))) && m.Overlaps(c))
                        now.Add((m, c));
            // Only enter and exit are sent; unlike Unity, this stub never sends OnTriggerStay.
            foreach (var p in now.Where(p => !touching.Contains(p)).ToList())
            {
                Engine.SendAll(p.Item2.gameObject, "OnTriggerEnter", p.Item1);
                Engine.SendAll(p.Item1.gameObject, "OnTriggerEnter", p.Item2);
            }
            foreach (var p in touching.Where(p => !now.Contains(p) && p.Item1.Live && p.Item2.Live).ToList())
            {
                Engine.SendAll(p.Item2.gameObject, "OnTriggerExit", p.Item1);
                Engine.SendAll(p.Item1.gameObject, "OnTriggerExit", p.Item2);
            }
            touching = now;
        }

        internal static void Clear() => touching.Clear();
    }
}
