// Stand-in for the Unity engine's physics: 2D colliders as boxes or circles around their transform,
// a raycast at a point, overlap tests for trigger messages, and bodies moved by their velocity. No forces are simulated.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal Vector2 Centre { get { return (Vector2)transform.position + Vector2.Scale(offset, transform.lossyScale); } }
        /// <summary>Half the extent on each axis, in world units.</summary>
        internal virtual Vector2 Half { get { return Vector2.Scale(new Vector2(0.5f, 0.5f), transform.lossyScale); } }
        public bool OverlapPoint(Vector2 p)
        {
            Vector2 d = p - Centre, h = Half;
            return Mathf.Abs(d.x) <= Mathf.Abs(h.x) && Mathf.Abs(d.y) <= Mathf.Abs(h.y);
        }
        internal bool Overlaps(Collider2D o)
        {
            Vector2 d = o.Centre - Centre;
            return Mathf.Abs(d.x) <= Mathf.Abs(Half.x) + Mathf.Abs(o.Half.x) && Mathf.Abs(d.y) <= Mathf.Abs(Half.y) + Mathf.Abs(o.Half.y);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 Half { get { return Vector2.Scale(size / 2, transform.lossyScale); } }
    }

    /// <summary>Only velocity: Host moves the object by it each frame.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Transform transform { get { return collider ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction, as the scripts use it: the collider at the origin point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            return new RaycastHit2D { collider = Host.ColliderAt(origin), point = origin };
        }
    }

    public class Collider : Behaviour
    {
        public Vector3 size = Vector3.one;
    }

    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The 3D collider whose box the ray passes through first (boxes around their transform).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            float best = maxDistance;
            foreach (Collider c in Host.objects.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Running))
            {
                Vector3 s = Vector3.Scale(c.size, c.transform.lossyScale) / 2, p = c.transform.position;
                float d = ray.direction.z != 0 ? (p.z - ray.origin.z) / ray.direction.z : 0;
                Vector3 q = ray.GetPoint(d);
                if (d >= 0 && d <= best && Mathf.Abs(q.x - p.x) <= Mathf.Abs(s.x) && Mathf.Abs(q.y - p.y) <= Mathf.Abs(s.y))
                {
                    best = d;
                    hit = new RaycastHit { collider = c, point = q };
                }
            }
            return hit.collider != null;
        }
    }
}
