/// <summary>
/// Where a machine's weapon aims.
/// </summary>
internal sealed class WeaponAimState
{
}
