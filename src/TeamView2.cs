using Svelto.ECS;

/// <summary>
/// A machine's team and colliders.
/// </summary>
internal sealed class TeamView2 : EntityView
{
    public IOwnerTeamIdComponent ownerComponent;
    public IMachineCollidersComponent colliderComponent;
}
