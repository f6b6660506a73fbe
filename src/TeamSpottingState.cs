/// <summary>
/// A team's spotting state: when spotVisibleEnemies is set, every visible enemy of team teamId is spotted.
/// </summary>
internal struct TeamSpottingState
{
    public int teamId;
    public bool spotVisibleEnemies;
}
