/*
 * Entity view grouping a machine's owner, target view, rigid body and weapon-state dispatcher
 * holder.
 */
using Simulation.Hardware;
using Svelto.ECS;

sealed class MachineOwnerView : EntityView
{
    public IMachineOwnerComponent machineOwner;
    public TargetView2 transform;
    public IRigidBodyComponent rigidBody;
    public IUpdatedDispatcherHolder weaponState;
}
