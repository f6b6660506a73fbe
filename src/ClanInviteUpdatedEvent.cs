/// <summary>
/// Listener of a changed clan invite: the invite and the whole list after the change.
/// </summary>
internal interface ClanInviteUpdatedEvent : IEventListenerWithTwoData<HeaderDto, HeaderDto[]>
{
}
