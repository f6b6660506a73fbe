/// <summary>
/// A team's spotting state: when pmv is set, every visible enemy of team pmu is spotted.
/// </summary>
internal struct TeamSpottingState
{
    public int pmu;
    public bool pmv;
}
