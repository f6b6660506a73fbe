using Simulation.SinglePlayer;
using Svelto.ECS;

/// <summary>
/// An AI machine: the agent data the behaviour tree reads.
/// </summary>
internal sealed class AIMachineEntityDescriptor : GenericEntityDescriptor<AIAgentDataComponentsNode>
{
}
