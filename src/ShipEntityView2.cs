/*
 * Svelto ECS entity view that bundles a ship's health, hover probe, weapon, shield, team, sensor,
 * range state, owner and status components, so engines can query them as one view.
 */
using BehaviorDesigner.Runtime;
using Payload;
using Simulation;
using Simulation.Hardware.Cosmetic;
using Simulation.Hardware.Cosmetic.Balloon;
using Simulation.Hardware.Cosmetic.Trail;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Sensors;
using Simulation.SinglePlayerModes;
using Svelto.ECS;
using Simulation.Hardware.Weapons;
using UnityEngine;

sealed class ShipEntityView2 : EntityView
{
    public HealthComponent healthComponent;
    public HoverProbe hoverProbe;
    public WeaponComponent weaponComponent;
    public ShieldComponent shieldComponent;
    public TeamComponent teamComponent;
    public SensorComponent sensorComponent;
    public IRangeState rangeState;
    public OwnerComponent ownerComponent;
    public StatusComponent statusComponent;
}
