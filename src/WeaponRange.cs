/// <summary>
/// The range of a weapon: how far its projectiles travel.
/// </summary>
internal interface WeaponRange
{
    float maxRange { get; }
}
