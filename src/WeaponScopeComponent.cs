/// <summary>
/// Whether a machine's weapon is scoped.
/// </summary>
internal sealed class WeaponScopeComponent
{
}
