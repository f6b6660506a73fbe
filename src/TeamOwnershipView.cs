using Simulation.Hardware;
using Svelto.ECS;

/// <summary>
/// Who owns an entity and which team it is on.
/// </summary>
internal sealed class TeamOwnershipView : EntityView
{
    public IMachineOwnerComponent ownershipComponent;
    public IOwnerTeamIdComponent teamComponent;
}
