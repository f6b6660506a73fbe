using Simulation.Elimination.GUI;
using Svelto.ECS;

internal sealed class PlayerEntityView : EntityView
{
    public InputState veg;
    public IOwnerTeamIdComponent veh;
    public IVisibleElement vei;
    public IDamageState vej;
}
