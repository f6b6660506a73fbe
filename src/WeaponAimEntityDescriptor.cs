using Svelto.ECS;

/// <summary>
/// A weapon's aim, as the weapon stats engine and the sight test see it: its turn rates and lock
/// timings, and its muzzles, aim and range. Built in the group of its machine's id, as a part.
/// </summary>
internal sealed class WeaponAimEntityDescriptor : GenericEntityDescriptor<WeaponEntityView, TargetEntityView2>
{
}
