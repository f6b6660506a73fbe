/*
 * Gives the base hint and base progress widgets a team base's capture progress, damage immunity
 * and team.
 */
using Svelto.ECS;

internal sealed class CaptureBaseView : EntityView
{
    public ICaptureProgressComponent captureProgressComponent;
    public IBaseImmortalComponent baseImmortalComponent;
    public IOwnerTeamIdComponent ownerTeamIdComponent;
}
