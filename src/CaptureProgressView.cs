using Svelto.ECS;

internal sealed class CaptureProgressView : EntityView
{
    public PhysicsState aoig;
    public IOwnerTeamIdComponent aoih;
}
