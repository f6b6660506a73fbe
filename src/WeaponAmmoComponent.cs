/// <summary>
/// The ammunition of a machine's weapon.
/// </summary>
internal sealed class WeaponAmmoComponent
{
}
