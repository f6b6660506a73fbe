using Svelto.ECS;

/// <summary>
/// A team's radar: while it is active, the spotting engine spots the visible machines of the other
/// teams.
/// </summary>
internal sealed class RadarEntityDescriptor : GenericEntityDescriptor<TeamRadarEntityView>
{
}
