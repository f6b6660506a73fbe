// Stand-in for the game engine's API (UnityEngine): Rigidbody. Plain stand-in: keeps its mass, velocities and flags; forces change the velocities the way the engine's force modes do (no simulation moves the body). Written from the calls in src/.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Acceleration = 5,
        Impulse = 1,
        VelocityChange = 2
    }

    public class Rigidbody : Component
    {
        private float m_Mass = 1f;
        private Vector3 m_CenterOfMass;
        private Vector3 m_InertiaTensor = Vector3.one;

        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;

        public float mass
        {
            get { return m_Mass; }
            set { m_Mass = value > 1E-07f ? value : 1E-07f; }
        }

        public Vector3 inertiaTensor { get { return m_InertiaTensor; } set { m_InertiaTensor = value; } }

        /// <summary>Centre of mass in the body's local space.</summary>
        public Vector3 centerOfMass { get { return m_CenterOfMass; } set { m_CenterOfMass = value; } }

        public Vector3 worldCenterOfMass
        {
            get
            {
                Transform t = transform;
                return t != null ? t.TransformPoint(m_CenterOfMass) : m_CenterOfMass;
            }
        }

        public Vector3 position
        {
            get { Transform t = transform; return t != null ? t.position : Vector3.zero; }
            set { Transform t = transform; if (t != null) t.position = value; }
        }

        public Quaternion rotation
        {
            get { Transform t = transform; return t != null ? t.rotation : Quaternion.identity; }
            set { Transform t = transform; if (t != null) t.rotation = value; }
        }

        /// <summary>
        /// Moves the transform at once; in Unity MovePosition takes effect during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position) { this.position = position; }

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            // The velocity changes at once here; in Unity a force added with AddForce is applied
            // in the next physics step, so velocity read right after the call is still unchanged
            // there.
            velocity += VelocityChange(force, mode, m_Mass);
        }

        public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic) return;
            // torque over the (diagonal) inertia tensor, in world space
            Vector3 change = VelocityChange(torque, mode, 1f);
            if (mode == ForceMode.Force || mode == ForceMode.Impulse)
            {
                Quaternion toLocal = Quaternion.Inverse(rotation * inertiaTensorRotation);
                Vector3 local = toLocal * change;
                local = new Vector3(Div(local.x, m_InertiaTensor.x), Div(local.y, m_InertiaTensor.y), Div(local.z, m_InertiaTensor.z));
                change = rotation * inertiaTensorRotation * local;
            }
            angularVelocity += change;
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            Transform t = transform;
            AddTorque(t != null ? t.TransformDirection(torque) : torque, mode);
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForceAtPosition(force, position, ForceMode.Force); }
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
        }

        public Vector3 GetPointVelocity(Vector3 worldPoint)
        {
            return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass);
        }

        /// <summary>Velocity change over one fixed step for a force of the given mode.</summary>
        private static Vector3 VelocityChange(Vector3 force, ForceMode mode, float mass)
        {
            switch (mode)
            {
                case ForceMode.Force: return force * (Time.fixedDeltaTime / mass);
                case ForceMode.Acceleration: return force * Time.fixedDeltaTime;
                case ForceMode.Impulse: return force / mass;
                default: return force;
            }
        }

        private static float Div(float a, float b) { return b > 1E-07f ? a / b : 0f; }
    }
}
