// Stand-in for the Unity engine: plain physics. Rigidbody moves by its velocity when not kinematic;
// after each fixed step the first overlap of two colliders, one of them on a Rigidbody, sends
// OnTriggerEnter to the scripts of both objects.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        /// <summary>
        /// Step never applies gravity, drag or angularVelocity, so these fields do nothing in this
        /// stub, unlike Unity.
        /// </summary>
        public bool isKinematic, useGravity = true;
        public Vector3 velocity, angularVelocity;
        public float mass = 1, drag, angularDrag;
        public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        bool enabledValue = true;
        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        internal virtual float Radius { get { return 0; } }
        internal virtual Vector3 HalfSize { get { return Vector3.zero; } }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 HalfSize { get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); } }
    }

    /// <summary>
    /// Tested as a box of its size here, not by its mesh shape as in Unity.
    /// </summary>
    public class MeshCollider : BoxCollider { }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy).ToList())
            {
                var body = g.GetComponent<Rigidbody>();
                if (body != null && !body.isKinematic) g.transform.position += body.velocity * Time.fixedDeltaTime;
            }
            var colliders = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
            touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed || !Overlap(p.Item1, p.Item2));
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Each pair is treated as a trigger whether or not isTrigger is set: no
                    // OnCollisionEnter, no OnTriggerExit or OnTriggerStay, and bodies never push
                    // apart, unlike Unity.
                    if (a.gameObject == b.gameObject || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
                    if (touching.Contains((a, b)) || !Overlap(a, b)) continue;
                    touching.Add((a, b));
                    Send(a, b);
                    Send(b, a);
                }
        }

        static void Send(Collider to, Collider other)
        {
            if (to.destroyed || !to.gameObject.activeInHierarchy) return;
            foreach (var mb in to.gameObject.GetComponents<MonoBehaviour>().Where(m => m.enabled))
                Engine.Call(mb, "OnTriggerEnter", other);
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            if (a is SphereCollider && b is SphereCollider) return Vector3.Distance(pa, pb) <= a.Radius + b.Radius;
            if (a is SphereCollider) return SphereBox(pa, a.Radius, pb, b.HalfSize);
            if (b is SphereCollider) return SphereBox(pb, b.Radius, pa, a.HalfSize);
            Vector3 ha = a.HalfSize, hb = b.HalfSize;
            return Mathf.Abs(pa.x - pb.x) <= ha.x + hb.x && Mathf.Abs(pa.y - pb.y) <= ha.y + hb.y && Mathf.Abs(pa.z - pb.z) <= ha.z + hb.z;
        }

        static bool SphereBox(Vector3 centre, float radius, Vector3 box, Vector3 half)
        {
            Vector3 closest = new Vector3(Mathf.Clamp(centre.x, box.x - half.x, box.x + half.x), Mathf.Clamp(centre.y, box.y - half.y, box.y + half.y), Mathf.Clamp(centre.z, box.z - half.z, box.z + half.z));
            return Vector3.Distance(centre, closest) <= radius;
        }

        internal static void Reset() { touching.Clear(); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public static Camera main
        {
            // Camera.enabled is not checked here, unlike Unity, which returns only an enabled
            // camera tagged MainCamera.
            get { var g = Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>() != null); return g == null ? null : g.GetComponent<Camera>(); }
        }
        /// <summary>Perspective projection: x and y in pixels, z the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float focal = Screen.height / 2f / Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) * Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
            float z = local.z == 0 ? 1e-5f : local.z;
            return new Vector3(Screen.width / 2f + local.x * focal / z, Screen.height / 2f + local.y * focal / z, local.z);
        }
    }
}
