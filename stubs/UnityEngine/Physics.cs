// Stand-in for the Unity engine (the trigger messages of its physics, BoxCollider2D): not Unity's code; written from the callers in src/.
// Each frame, before Update, every pair of enabled colliders on active objects of which at least one is a trigger is tested:
// SphereColliders with each other, BoxCollider2Ds with each other (axis-aligned, scaled by the transform). Both objects'
// behaviours get OnTriggerEnter when a pair starts to overlap, OnTriggerStay while it does, OnTriggerExit when it stops
// (OnTrigger*2D for 2D colliders), with the other collider as the argument.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public Vector2 offset { get; set; }
    }

    internal static class Physics
    {
        internal static readonly HashSet<(Behaviour, Behaviour)> touching = new HashSet<(Behaviour, Behaviour)>();

        internal static void Triggers()
        {
            var colliders = new List<Behaviour>();
            foreach (GameObject go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components) if ((c is SphereCollider || c is BoxCollider2D) && ((Behaviour)c).enabled) colliders.Add((Behaviour)c);
            }
            var now = new HashSet<(Behaviour, Behaviour)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Behaviour a = colliders[i], b = colliders[j];
                    if (!IsTrigger(a) && !IsTrigger(b) || !Overlap(a, b)) continue;
                    var pair = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
                    now.Add(pair);
                    Send(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
                }
            }
            foreach (var pair in touching) if (!now.Contains(pair)) Send(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool IsTrigger(Behaviour c) => c is Collider c3 ? c3.isTrigger : ((Collider2D)c).isTrigger;

        static bool Overlap(Behaviour a, Behaviour b)
        {
            if (a is SphereCollider sa && b is SphereCollider sb)
            {
                return Vector3.Distance(sa.transform.TransformPoint(sa.center), sb.transform.TransformPoint(sb.center)) < Radius(sa) + Radius(sb);
            }
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
            {
                Vector2 ca = Center(ba), cb = Center(bb), ha = HalfSize(ba), hb = HalfSize(bb);
                return Mathf.Abs(ca.x - cb.x) < ha.x + hb.x && Mathf.Abs(ca.y - cb.y) < ha.y + hb.y;
            }
            return false;
        }

        static float Radius(SphereCollider s)
        {
            Vector3 scale = s.transform.lossyScale;
            return s.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
        }

        static Vector2 Center(BoxCollider2D b) => b.transform.TransformPoint(b.offset);

        static Vector2 HalfSize(BoxCollider2D b)
        {
            Vector3 scale = b.transform.lossyScale;
            return new Vector2(Mathf.Abs(b.size.x * scale.x), Mathf.Abs(b.size.y * scale.y)) / 2f;
        }

        // To both objects' behaviours, each with the other collider; none to a destroyed one.
        static void Send((Behaviour, Behaviour) pair, string message)
        {
            var (a, b) = pair;
            if (!a || !b) return;
            if (a is Collider2D) message += "2D";
            foreach (Component c in a.gameObject.components.ToArray()) if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Engine.Call(mb, message, b);
            foreach (Component c in b.gameObject.components.ToArray()) if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Engine.Call(mb, message, a);
        }
    }
}
