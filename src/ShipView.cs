/*
 * An EntityView holding fourteen public component fields and no logic; what each field can hold
 * follows from its declared type rather than its name.
 */
using MessagingChannel;
using Svelto.ECS;

sealed class ShipView : EntityView
{
    public ProjectileLifecycle ShipProjectileLifecycle;
    public Trajectory ShipState;
    public WeaponRange ShipWeaponRange;
    public OwnerComponent HoverBody;
    public IEffectSettings HoverEngine;
    public IShipAudioComponent ShipAudio;
    public IIsLocalComponent ShipCollider;
    public ProjectileParams ShipInput;
    public qm ShipMotor;
    public CubeComponent2 ShipHealth;
    public HitDispatchers ShipWeapons;
    public IDamageModifiers ShipTransform;
    public Lifetime ShipAnimator;
    public heg ShipStats;
}
