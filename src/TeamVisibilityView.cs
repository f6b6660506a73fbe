using Simulation.Elimination.GUI;
using Svelto.ECS;

internal sealed class TeamVisibilityView : EntityView
{
    public IVisibleElement bfwk;
    public IOwnerTeamIdComponent bfwl;
}
