using Simulation.Sight;
using Svelto.ECS;

/// <summary>
/// An enemy machine that spots what its camera sees.
/// </summary>
internal sealed class MachineSpotterEntityView : EntityView
{
    public ISpotterComponent spotterComponent;
    public ISpotOwnerComponent spotOwnerComponent;
    public IOwnerTeamIdComponent teamComponent;
}
