/*
 * Entity view that pairs a visible GUI element with its owner's team id.
 */
using Simulation.Elimination.GUI;
using Svelto.ECS;

internal sealed class TeamVisibilityView : EntityView
{
    public IVisibleElement visibleElement;
    public IOwnerTeamIdComponent teamComponent;
}
