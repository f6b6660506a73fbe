/// <summary>
/// The team a radar works for.
/// </summary>
internal interface IRadarTeamComponent
{
    int GetTeamId();
}
