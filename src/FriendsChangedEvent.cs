/// <summary>
/// Listener of a received friend invite.
/// </summary>
internal interface FriendsChangedEvent : IEventListenerWithData<FriendInviteEventData>
{
}
