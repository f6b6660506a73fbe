using Simulation.Hardware.Sensors;
using Svelto.ECS;

/// <summary>
/// A machine and its spotted state.
/// </summary>
internal sealed class MachineStateView : EntityView
{
    public IMachineSpotComponent spotComponent;
}
