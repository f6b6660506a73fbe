/*
 * An entity view that groups a vehicle's components as public fields: hit dispatchers, health,
 * cubes, position, damage, fuel, weapon, armor and sensor.
 */
using Svelto.ECS;
using UnityEngine;
using UnityEngine.SceneManagement;

internal sealed class VehicleEntityView : EntityView
{
    public VehicleEntityView()
    {
    }

    public HitDispatchers Body;

    public HealthComponent Engine;

    public CubeComponent2 Wheels;

    public VehiclePosition Position;

    public VehicleDamage Damage;

    public VehicleFuel Fuel;

    public VehicleWeapon Weapon;

    public VehicleArmor Armor;

    public VehicleSensor Sensor;
}
