// Stand-in for the game engine's API (UnityEngine): Collider, the base of the collision shapes. Keeps whether it is enabled; its world bounds (what the physics queries test) come from its shape and transform. Written from the calls in src/.
namespace UnityEngine
{
    public class Collider : Component
    {
        private bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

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
    }
}
