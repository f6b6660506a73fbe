/// <summary>
/// A machine's collision parts: its weapon slot (the collision graph) and its projectile slot.
/// Callers name each part differently; each name reads and writes the same part.
/// </summary>
internal sealed class MachineCollisionSlots
{
    public WeaponSlot aysb;
    public ProjectileSlot aysc;

    public WeaponSlot weaponSlot
    {
        get { return aysb; }
        set { aysb = value; }
    }

    public WeaponSlot weapons
    {
        get { return aysb; }
        set { aysb = value; }
    }

    public WeaponSlot weaponTargets
    {
        get { return aysb; }
        set { aysb = value; }
    }

    public WeaponSlot weaponTarget
    {
        get { return aysb; }
        set { aysb = value; }
    }

    public ProjectileSlot projectileSlot
    {
        get { return aysc; }
        set { aysc = value; }
    }

    public ProjectileSlot projectileTargets
    {
        get { return aysc; }
        set { aysc = value; }
    }

    public ProjectileSlot projectileTarget
    {
        get { return aysc; }
        set { aysc = value; }
    }
}
