// Stand-in for Unity's 2D colliders and Physics2D.OverlapPoint: point tests against active colliders (world position and scale, no rotation) (engine is not available here).
using System;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        internal virtual bool Contains(Vector2 p) => false;
        internal Vector2 Center => transform.TransformPoint(offset);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override bool Contains(Vector2 p)
        {
            Vector3 s = transform.lossyScale;
            Vector2 c = Center;
            return Math.Abs(p.x - c.x) <= Math.Abs(size.x * s.x) / 2 && Math.Abs(p.y - c.y) <= Math.Abs(size.y * s.y) / 2;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool Contains(Vector2 p)
        {
            Vector3 s = transform.lossyScale;
            return Vector2.Distance(p, Center) <= radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
        }
    }

    public static class Physics2D
    {
        // The collider under the point with the lowest world z (the last in hierarchy order on a tie), or null.
        // Layers are not configured here, so the layer mask filters nothing.
        public static Collider2D OverlapPoint(Vector2 point) => OverlapPoint(point, -1);
        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            Collider2D best = null;
            foreach (var go in GameObject.All())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.comps)
                    if (c is Collider2D col && col.enabled && col.Contains(point) && (best == null || col.transform.position.z <= best.transform.position.z))
                        best = col;
            }
            return best;
        }
    }
}
