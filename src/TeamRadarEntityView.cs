using Svelto.ECS;

/// <summary>
/// A team's radar.
/// </summary>
internal sealed class TeamRadarEntityView : EntityView
{
    public IRadarTeamComponent teamComponent;
    public IRadarState radarState;
}
