/// <summary>
/// Declares no members of its own; it only joins FriendService and IFriendInviteHandler.
/// </summary>
internal sealed class FriendRequest : FriendService, IFriendInviteHandler
{
}
