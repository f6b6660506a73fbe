/*
 * An entity view exposing a machine's body state and control state as readonly fields.
 */
using Simulation.Hardware.Movement;
using Svelto.ECS;
using UnityEngine;

internal sealed class MachineStateView2: EntityView
{
    public readonly BodyState bodyState;
    public readonly  ControlState controlState;
}
