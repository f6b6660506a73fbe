/// <summary>
/// The effects of a machine's weapon.
/// </summary>
internal sealed class WeaponEffectComponent
{
}
