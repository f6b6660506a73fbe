/*
 * Pairs a capture progress state with the team that owns it.
 */
using Svelto.ECS;

internal sealed class CaptureProgressView : EntityView
{
    public PhysicsState captureProgress;
    public IOwnerTeamIdComponent teamComponent;
}
