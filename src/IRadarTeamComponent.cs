/// <summary>
/// The team a radar works for.
/// </summary>
internal interface IRadarTeamComponent
{
    int __ncfaf13ff66bef063e91ca126();
}
