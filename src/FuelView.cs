/*
 * An entity view that holds a machine's owner, rigid body and taunt-trigger components.
 */
using Simulation.Hardware;
using Svelto.ECS;

internal sealed class FuelView : EntityView
{
    public IMachineOwnerComponent machineOwner;
    public IRigidBodyComponent rigidBody;
    public ITauntTriggerComponent tauntTrigger;
}
