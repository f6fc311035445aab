// Stand-in for Unity (not Unity): 2D bodies that move by their velocity, and circle colliders
// that send trigger messages. No real physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public Vector2 centerOfMass;
        public bool isKinematic;
        public bool simulated = true;
        public float mass = 1, drag; // host

        public void AddForce(Vector2 force)
        {
            if (!isKinematic) velocity = velocity + force / mass * 0.02f;
        }
    }

    // A circle of the host's radius around its object.
    public class Collider2D : Behaviour
    {
        public float radius = 0.5f; // host
    }

    public class BoxCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    // Layer names by index, as a project's settings name them; the host names its own.
    public static class LayerMask
    {
        public static string[] names = new string[32];
        public static int NameToLayer(string name) => Array.IndexOf(names, name);
    }

    public static class Physics2D
    {
        static Dictionary<(int, int), (Collider2D, Collider2D)> touching = new Dictionary<(int, int), (Collider2D, Collider2D)>();

        static List<Collider2D> Colliders() => Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToList();

        static float Distance(Vector2 a, Vector2 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        internal static void Step()
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody2D>().Where(rb => rb.simulated))
            {
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * 0.02f);
                rb.velocity = rb.velocity * (1f / (1f + rb.drag * 0.02f));
            }
            var cols = Colliders();
            var now = new Dictionary<(int, int), (Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                    if (Distance(cols[i].transform.position, cols[j].transform.position) < cols[i].radius + cols[j].radius)
                        now[(Math.Min(cols[i].id, cols[j].id), Math.Max(cols[i].id, cols[j].id))] = (cols[i], cols[j]);
            var before = touching;
            touching = now;
            foreach (var (key, (a, b)) in now)
                Tell(a, b, before.ContainsKey(key) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var (key, (a, b)) in before)
                if (!now.ContainsKey(key) && a && b) Tell(a, b, "OnTriggerExit2D");
        }

        // Each side hears of the other on its own object and on the object of its nearest body.
        static void Tell(Collider2D a, Collider2D b, string message)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                Engine.Send(self.gameObject, message, other);
                for (var t = self.transform; !(t is null); t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() != null)
                    {
                        if (t.gameObject != self.gameObject) Engine.Send(t.gameObject, message, other);
                        break;
                    }
            }
        }

        // The nearest collider of the masked layers that the segment crosses, leaving out those that
        // hold its start.
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            var hit = new RaycastHit2D();
            float best = 2, dx = end.x - start.x, dy = end.y - start.y;
            foreach (var c in Colliders())
            {
                Vector2 p = c.transform.position;
                float fx = start.x - p.x, fy = start.y - p.y, r = c.radius;
                float a = dx * dx + dy * dy, b = 2 * (fx * dx + fy * dy), k = fx * fx + fy * fy - r * r;
                if (k <= 0 || (layerMask & 1 << c.gameObject.layer) == 0 || b * b - 4 * a * k < 0) continue;
                float t = (-b - MathF.Sqrt(b * b - 4 * a * k)) / (2 * a);
                if (t >= 0 && t <= 1 && t < best)
                {
                    best = t;
                    hit.collider = c;
                }
            }
            return hit;
        }
    }
}
