using Simulation.Elimination.GUI;
using Svelto.ECS;

internal sealed class PlayerEntityView : EntityView
{
    public ILabelComponent veg;
    public IOwnerTeamIdComponent veh;
    public IVisibleElement vei;
    public IBaseIndicatorComponent vej;
}
