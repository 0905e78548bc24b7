// Stand-in for Unity's physics: Rigidbody motion under gravity, colliders, collisions and a
// Raycast against box colliders. Contacts are not detected: the host delivers them with SendMessage.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static void Simulate(float dt)
        {
            foreach (var rb in World.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
            {
                if (rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity += gravity * dt;
                rb.transform.position += rb.velocity * dt;
            }
        }

        /// <summary>The nearest enabled box (position, one unit times the local scale) that the ray enters within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = float.MaxValue;
            // Only BoxColliders are tested here, as axis-aligned boxes built from the transform's
            // position and localScale. Rotation, parent scale and the collider's own size and
            // centre are ignored, while Unity's Raycast hits every collider type in its real
            // shape.
            foreach (var box in World.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                if (!box.enabled) continue;
                Vector3 centre = box.transform.position, half = box.transform.localScale * 0.5f;
                float near = float.MinValue, far = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float d = ray.direction[i], o = ray.origin[i];
                    float lo = centre[i] - Math.Abs(half[i]), hi = centre[i] + Math.Abs(half[i]);
                    if (Math.Abs(d) < 1e-7f) { if (o < lo || o > hi) { near = float.MaxValue; break; } continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near < 0 || near > far || near > maxDistance || near >= best) continue;
                best = near;
                hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = box };
            }
            return hit.collider != null;
        }
    }
}
