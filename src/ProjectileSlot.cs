using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// The layer a machine's projectiles collide on.
/// </summary>
internal sealed class ProjectileSlot
{
    int layer;
    Transform machineTransform;
    WeaponSlot weaponSlot;
    float massLimit;
    FasterList<Collider> colliders;

    public void SetLayer(int layer)
    {
        this.layer = layer;
    }

    /// <summary>
    /// Keeps the machine, its weapon slot, the mass limit of its damage trackers and the colliders
    /// that the machine's projectiles are checked against.
    /// </summary>
    public void Configure(Transform machineTransform, WeaponSlot weaponSlot, float massLimit, FasterList<Collider> colliders)
    {
        this.machineTransform = machineTransform;
        this.weaponSlot = weaponSlot;
        this.massLimit = massLimit;
        this.colliders = colliders;
    }
}
