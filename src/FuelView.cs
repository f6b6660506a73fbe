using Simulation.Hardware;
using Svelto.ECS;

internal sealed class FuelView : EntityView
{
    public IMachineOwnerComponent bcch;
    public IRigidBodyComponent bcci;
    public ITauntTriggerComponent bccj;
}
