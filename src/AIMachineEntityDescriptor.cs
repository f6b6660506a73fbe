using Simulation.SinglePlayer;
using Svelto.ECS;

/// <summary>
/// An AI machine: the agent data the behaviour tree reads, and under the same id the views that
/// the artillery and taunt engines query for a machine (whether it is dead or spotted, its body and
/// taunt input).
/// </summary>
internal sealed class AIMachineEntityDescriptor : EntityDescriptor
{
    static readonly IEntityViewBuilder[] _entityViewBuilders =
    {
        new EntityViewBuilder<AIAgentDataComponentsNode>(),
        new EntityViewBuilder<MachineView2>(),
        new EntityViewBuilder<MachineStateView>(),
        new EntityViewBuilder<FuelView>()
    };

    public AIMachineEntityDescriptor() : base(_entityViewBuilders)
    {
    }
}
