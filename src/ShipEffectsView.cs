/*
 * An EntityView with fourteen public component fields and no logic; each field's declared type,
 * not its name, decides which component it can hold.
 */
using MessagingChannel;
using Server.Items;
using Svelto.ECS;

sealed class ShipEffectsView : EntityView
{
    public gqn ShipTargeting;
    public mx ShipLights;
    public efp ShipSounds;
    public ProjectileLifecycle ShipCameraView;
    public Trajectory ShipTrail;
    public IDamageModifiers ShipTransformView;
    public HitDispatchers ShipEngine;
    public ProjectileParams ShipInputView;
    public CubeComponent2 ShipHealthView;
    public WeaponRange ShipParticlesView;
    public ItemVariant ShipItemVariant;
    public OwnerComponent ShipPhysics;
    public IIsLocalComponent ShipCollisionView;
    public Lifetime ShipAnimatorView;
}
