using Simulation.Sight;
using Svelto.ECS;

/// <summary>
/// A team's spotter structure.
/// </summary>
internal sealed class TeamSpotterEntityView : EntityView
{
    public ISpotterComponent spotterComponent;
    public IOwnerTeamIdComponent ownerTeamIdComponent;
}
