/// <summary>
/// The owner team component of a machine entity view.
/// </summary>
internal interface IOwnerTeamComponent
{
}
