/*
 * An entity view that gathers one projectile's components for engines: how it moves (transform,
 * trajectory, gravity), how long and far it lives, and its hit, splash and damage data.
 */
using Svelto.ECS;

internal sealed class ProjectileEntityView : EntityView
{
    public OwnerComponent transformComponent;
    public ProjectileParams projectileParams;
    public HitDispatchers hitDispatchers;
    public IItemDescriptorComponent itemComponent;
    public ProjectileLifecycle lifecycle;
    public Trajectory trajectory;
    public Lifetime lifetime;
    public WeaponRange range;
    public IGravitySource physics;
    public ILocalPlayer owner;
    public IWheelTuning tuning;
    public ISplashComponent splash;
    public IDamageModifiers damageModifiers;
}
