using Simulation;
using Simulation.Hardware;
using Svelto.ECS;

internal sealed class CoolantView : EntityView
{
    public ISpottedStateComponent anyy;
    public ISpotOwnerComponent anyz;
    public IOwnerTeamIdComponent anza;
    public IMachineVisibilityComponent anzb;
    public IRigidBodyComponent anzc;
    public ISpottableComponent anzd;
    public ILocalPlayer anze;
}
