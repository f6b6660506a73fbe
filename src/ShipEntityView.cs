/*
 * Svelto entity view holding ten public component fields, from HealthComponent and HitDispatchers
 * to PhysicsStateComponent and VehicleSensor.
 */
using Svelto.ECS;

sealed class ShipEntityView : EntityView
{
    public HealthComponent identity;
    public HitDispatchers hit;
    public CubeComponent2 movement;
    public VehiclePosition weapon;
    public VehicleDamage transform;
    public VehicleFuel sound;
    public VehicleWeapon visual;
    public VehicleArmor input;
    public PhysicsStateComponent physics;
    public VehicleSensor ammo;
}
