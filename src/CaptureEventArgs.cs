/// <summary>
/// One capture-point event: the point it concerns, what happened, and the attacking and defending
/// teams.
/// </summary>
internal struct CaptureEventArgs
{
    public CaptureEvent teamBaseState;
    public int zoneIndex;
    public int attackingTeam;
    public int defendingTeam;
}
