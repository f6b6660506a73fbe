using Simulation.Hardware.Movement;
using Svelto.ECS;

/// <summary>
/// A weapon as the sight test sees it: whether it is local, enabled and selected, its muzzles, its
/// aim and its range.
/// </summary>
internal sealed class TargetEntityView2 : EntityView
{
    public ProjectileParams owner;
    public IPartStateComponent status;
    public ISelectableComponent selection;
    public IWeaponMuzzlesComponent muzzles;
    public ITargetingContext aim;
    public WeaponRange range;
}
