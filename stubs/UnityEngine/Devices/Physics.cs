// Stand-in for the game engine's API (UnityEngine): Physics queries. No bodies are simulated: casts and overlaps test the scene's enabled colliders by their world bounds (Collider.bounds), filtered by the layer mask, nearest first. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        private static Vector3 s_Gravity = new Vector3(0f, -9.81f, 0f);

        public static Vector3 gravity { get { return s_Gravity; } set { s_Gravity = value; } }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            RaycastHit hitInfo;
            return Raycast(origin, direction, out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        /// <summary>Every collider whose bounds the ray enters within maxDistance; a ray that starts inside a collider does not hit it, as in the engine.</summary>
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            float length = direction.magnitude;
            if (length <= 0f) return hits.ToArray();
            direction /= length;
            foreach (Collider collider in Colliders(layerMask))
            {
                float distance;
                Vector3 normal;
                if (Enter(collider.bounds, origin, direction, out distance, out normal) && distance <= maxDistance)
                    hits.Add(new RaycastHit(origin + direction * distance, normal, distance, collider));
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            Vector3 line = end - start;
            return Raycast(start, line, out hitInfo, line.magnitude, layerMask);
        }

        /// <summary>The colliders of every layer whose bounds touch the sphere.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider collider in Colliders(~0))
                if ((collider.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius)
                    found.Add(collider);
            found.Sort((a, b) => (a.bounds.ClosestPoint(position) - position).sqrMagnitude.CompareTo((b.bounds.ClosestPoint(position) - position).sqrMagnitude));
            return found.ToArray();
        }

        private static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (Collider collider in Object.FindObjectsOfType<Collider>())
                if (collider.enabled && (layerMask & (1 << collider.gameObject.layer)) != 0)
                    yield return collider;
        }

        /// <summary>Where a ray from outside enters the box (slab test), and the face's normal there.</summary>
        private static bool Enter(Bounds box, Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            float exit = float.PositiveInfinity;
            bool inside = true;
            Vector3 min = box.min, max = box.max;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = origin[axis], d = direction[axis];
                if (d == 0f)
                {
                    if (o < min[axis] || o > max[axis]) return false;
                    continue;
                }
                float near = ((d > 0f ? min[axis] : max[axis]) - o) / d;
                float far = ((d > 0f ? max[axis] : min[axis]) - o) / d;
                if (near >= 0f && (inside || near > distance))
                {
                    inside = false;
                    distance = near;
                    normal = Vector3.zero;
                    normal[axis] = d > 0f ? -1f : 1f;
                }
                exit = Mathf.Min(exit, far);
            }
            return !inside && distance <= exit;
        }
    }
}
