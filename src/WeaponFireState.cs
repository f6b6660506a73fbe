/// <summary>
/// Whether a machine's weapon fires.
/// </summary>
internal sealed class WeaponFireState
{
}
