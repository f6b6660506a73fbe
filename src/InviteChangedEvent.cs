/// <summary>
/// Listener of a change of a friend invite.
/// </summary>
internal interface InviteChangedEvent : IEventListenerWithData<FriendInviteEventData>
{
}
