/// <summary>
/// Holds a read-write visualTeam TeamColor value.
/// </summary>
interface IVisualTeamHolder
{
    TeamColor visualTeam {get;set;}
}
