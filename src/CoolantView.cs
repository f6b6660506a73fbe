/*
 * An entity view that exposes one entity's spotting, spot-owner, team, visibility, rigid body,
 * spottable and local-player components through public fields.
 */
using Simulation;
using Simulation.Hardware;
using Svelto.ECS;

internal sealed class CoolantView : EntityView
{
    public ISpottedStateComponent spottedStateComponent;
    public ISpotOwnerComponent spotOwnerComponent;
    public IOwnerTeamIdComponent teamComponent;
    public IMachineVisibilityComponent visibilityComponent;
    public IRigidBodyComponent rigidBodyComponent;
    public ISpottableComponent spottableComponent;
    public ILocalPlayer localPlayer;
}
