/// <summary>
/// The team an entity belongs to; -1 for no team.
/// </summary>
internal interface IOwnerTeamIdComponent
{
    int ownerTeamId { get; set; }
}
