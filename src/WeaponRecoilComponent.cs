/// <summary>
/// The recoil implementor of a machine's weapon entity.
/// </summary>
internal sealed class WeaponRecoilComponent
{
}
