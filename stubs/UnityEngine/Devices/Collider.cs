// Stand-in for the game engine's API (UnityEngine): Collider, the base of the collision shapes. Plain stand-in: keeps its flags; its bounds come from its shape and transform. Written from the calls in src/.
namespace UnityEngine
{
    public class Collider : Component
    {
        private bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get; set; }
        public float contactOffset { get; set; } = 0.01f;

        public Rigidbody attachedRigidbody
        {
            get { return gameObject != null ? gameObject.GetComponentInParent<Rigidbody>() : null; }
        }

        /// <summary>World-space box around the shape (a point at the transform's position for a bare collider).</summary>
        public virtual Bounds bounds
        {
            get
            {
                Transform t = transform;
                return new Bounds(t != null ? t.position : Vector3.zero, Vector3.zero);
            }
        }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            return bounds.ClosestPoint(position);
        }

        public Vector3 ClosestPoint(Vector3 position)
        {
            return bounds.ClosestPoint(position);
        }

        /// <summary>Ray test against the collider's bounds.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            float distance;
            if (!m_Enabled || !bounds.IntersectRay(ray, out distance) || distance > maxDistance) return false;
            hitInfo.point = ray.GetPoint(distance);
            hitInfo.distance = distance;
            hitInfo.normal = -ray.direction;
            return true;
        }

        // World-space box of a local box given by centre and size, under the transform.
        internal Bounds LocalBoxToWorld(Vector3 center, Vector3 size)
        {
            Transform t = transform;
            if (t == null) return new Bounds(center, size);
            Vector3 e = size * 0.5f;
            Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z);
                b.Encapsulate(t.TransformPoint(corner));
            }
            return b;
        }
    }
}
