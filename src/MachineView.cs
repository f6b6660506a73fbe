/*
 * An entity view holding a machine's physics state and input state as assignable fields.
 */
using Simulation.Hardware.Movement;
using Svelto.ECS;
using UnityEngine;

internal sealed class MachineView: EntityView
{
    public PhysicsState physicsState;
    public InputState inputState;
}
