using Simulation.Hardware;
using Svelto.ECS;

/// <summary>
/// A machine's speedometer: who owns it, its speed readings and its body.
/// </summary>
internal sealed class SpeedometerEntityView : EntityView
{
    public IMachineOwnerComponent mpViewController;
    public SensorBase speedometer;
    public IRigidBodyComponent physicsProxy;
}
