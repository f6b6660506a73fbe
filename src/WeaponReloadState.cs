/// <summary>
/// The reload state of a machine's weapon.
/// </summary>
internal sealed class WeaponReloadState
{
}
