/// <summary>
/// The aim raycast of one weapon, shared between the weapon's entity and an AI agent's tree.
/// </summary>
internal sealed class WeaponRaycast
{
}
