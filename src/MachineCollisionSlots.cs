/// <summary>
/// A machine's collision parts: its weapon slot (the collision graph) and its projectile slot.
/// Callers name each part differently; each name reads and writes the same part.
/// </summary>
internal sealed class MachineCollisionSlots
{
    public WeaponSlot collisionGraph;
    public ProjectileSlot projectileCollision;

    public WeaponSlot weaponSlot
    {
        get { return collisionGraph; }
        set { collisionGraph = value; }
    }

    public WeaponSlot weapons
    {
        get { return collisionGraph; }
        set { collisionGraph = value; }
    }

    public WeaponSlot weaponTargets
    {
        get { return collisionGraph; }
        set { collisionGraph = value; }
    }

    public WeaponSlot weaponTarget
    {
        get { return collisionGraph; }
        set { collisionGraph = value; }
    }

    public ProjectileSlot projectileSlot
    {
        get { return projectileCollision; }
        set { projectileCollision = value; }
    }

    public ProjectileSlot projectileTargets
    {
        get { return projectileCollision; }
        set { projectileCollision = value; }
    }

    public ProjectileSlot projectileTarget
    {
        get { return projectileCollision; }
        set { projectileCollision = value; }
    }
}
