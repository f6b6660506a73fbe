using Simulation.Hardware;
using Svelto.ECS;

/// <summary>
/// A machine's altimeter: who owns it, its body and the dispatchers carrying its shown state and
/// height.
/// </summary>
internal sealed class AltimeterView : EntityView
{
    public IMachineOwnerComponent ownershipComponent;
    public IDispatcherBundle altimeterComponent;
    public IRigidBodyComponent rigidBodyComponent;
}
