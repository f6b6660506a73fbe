using Simulation.Hardware;
using Svelto.ECS;

/// <summary>
/// A machine as the capture engines see it: its owner and its body.
/// </summary>
internal sealed class CapturePointView : EntityView
{
    public IMachineOwnerComponent ownershipComponent;
    public IRigidBodyComponent rigidbodyComponent;
}
