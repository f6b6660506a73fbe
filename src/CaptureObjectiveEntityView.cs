/*
 * A capture point's look: its shown team, fill, colours, sphere and plate renderers, particles,
 * prop model and animator.
 */
using Svelto.ECS;

internal sealed class CaptureObjectiveEntityView : EntityView
{
    public IVisualTeamHolder captureObjectiveState;
    /// <summary>
    /// On CaptureObjectiveImplementor, the IVehicleTuning members carry the point's fill amount and
    /// the fill at which it is full.
    /// </summary>
    public IVehicleTuning captureProgressState;
    public ITeamColors captureColors;
    public ISphereRenderers captureObjectiveModel;
    public ICaptureParticleSystems captureObjectiveParticleSystems;
    public ICapturePropModel capturePropModel;
    public ICaptureAnimationHost animatorEvents;
}
