/// <summary>
/// Listener of the list of the player's clan invites.
/// </summary>
internal interface ClanInvitesListedEvent : IEventListenerWithData<HeaderDto[]>
{
}
