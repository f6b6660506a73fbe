/// <summary>
/// The damage a machine's weapon deals.
/// </summary>
internal sealed class WeaponDamageComponent
{
}
