/// <summary>
/// One item's weapon stats, as loaded from the weapon stats service and keyed by item id.
/// A value type: a missing entry reads as all zeros.
/// </summary>
internal struct WeaponStatsData
{
    public int damageInflicted;
    public float damageRadius;
    public float cooldownBetweenShots;
    public float[] groupFireScales;
    public float manaCost;

    public int aeroflakBuffDamagePerStack;
    public int aeroflakBuffMaxStacks;
    public float aeroflakExplosionRadius;

    public float maxRotationSpeed;
    public float rotationAcceleration;
    public float initialRotationSpeed;

    public float lockTime;
    public float fullLockReleaseTime;
    public float changeLockTime;

    public float toInvisibleDuration;
    public float toVisibleDuration;
}
