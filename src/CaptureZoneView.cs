/*
 * A capture point's zone: centre object, radius, what the local player does there, and its shown
 * team.
 */
using Svelto.ECS;

internal sealed class CaptureZoneView : EntityView
{
    public IGameObjectHolder transformComponent;
    public ICaptureRadiusComponent radiusComponent;
    public ICaptureStateComponent captureStateComponent;
    public IVisualTeamHolder teamVisualComponent;
}
