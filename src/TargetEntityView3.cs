using Simulation.Hardware;
using Svelto.ECS;

/// <summary>
/// A target: its marks, its owner machine, its team and whether target selection ignores it.
/// </summary>
internal sealed class TargetEntityView3 : EntityView
{
    public TargetingData targetComponent;
    public IMachineOwnerComponent ownerComponent;
    public IOwnerTeamIdComponent teamComponent;
    public ITargetStateComponent targetState;
}
