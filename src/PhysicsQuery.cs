using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// Ray and sweep tests against the match's targets, with the collision mask and the layer of the
/// shot.
/// </summary>
internal static class PhysicsQuery
{
    /// <summary>
    /// The layer names a shot is cast from; shots on the alternative layers use the grenade layer.
    /// </summary>
    public static readonly string DefaultLayerName = LayerMask.LayerToName(0);
    public static readonly string AltLayerName = LayerMask.LayerToName(LegControllerMode.GrenadeLayer);

    internal struct Ray2
    {
        public Vector3 origin;
        public Vector3 direction;
        public float distance;
    }

    internal struct PhysicsContext
    {
        public TargetGameObjectRegistry targets;
        public ColliderSet colliders;
        public EnvironmentSet environment;
        public ConfigData config;
        public string layerName;
        public int collisionMask;
        public bool ignoreFriendly;

        public void Refresh(int collisionMask, bool ignoreFriendly, string layerName)
        {
            this.collisionMask = collisionMask;
            this.ignoreFriendly = ignoreFriendly;
            this.layerName = layerName;
        }

        /// <summary>
        /// The collision mask without the shot's own layer.
        /// </summary>
        public int GetMask()
        {
            int layer = string.IsNullOrEmpty(layerName) ? -1 : LayerMask.NameToLayer(layerName);
            return layer < 0 ? collisionMask : collisionMask & ~(1 << layer);
        }
    }

    /// <summary>
    /// Sweeps along the sweep ray; a hit fills in the result and returns true.
    /// </summary>
    public static bool SweepTest(ref Ray2 ray, ref Ray2 sweep, ref PhysicsContext context, ref HitResult hit)
    {
        RaycastHit raycastHit;
        if (Physics.Raycast(sweep.origin, sweep.direction, out raycastHit, sweep.distance, context.GetMask()) == false)
            return false;
        Fill(ref hit, raycastHit);
        return true;
    }

    /// <summary>
    /// Casts the ray; with all set, every hit fills a slot of the results up to their length,
    /// otherwise only the first hit. Returns the number of slots filled.
    /// </summary>
    public static int Raycast(ref Ray2 ray, ref PhysicsContext context, HitResult[] results, bool all)
    {
        if (all == false)
        {
            RaycastHit raycastHit;
            if (results.Length == 0 || Physics.Raycast(ray.origin, ray.direction, out raycastHit, ray.distance, context.GetMask()) == false)
                return 0;
            Fill(ref results[0], raycastHit);
            return 1;
        }
        RaycastHit[] hits = Physics.RaycastAll(ray.origin, ray.direction, ray.distance, context.GetMask());
        int count = Mathf.Min(hits.Length, results.Length);
        for (int i = 0; i < count; i++)
            Fill(ref results[i], hits[i]);
        return count;
    }

    static void Fill(ref HitResult hit, RaycastHit raycastHit)
    {
        hit.hasHit = true;
        hit.point = raycastHit.point;
        hit.normal = raycastHit.normal;
        hit.targetType = raycastHit.collider != null ? TargetTypeMap.GetTargetType(raycastHit.collider.gameObject.layer) : TargetType.Environment;
    }
}
