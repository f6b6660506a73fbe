/// <summary>
/// What a machine's weapon last hit.
/// </summary>
internal sealed class WeaponHitComponent
{
}
