using System.Collections.ObjectModel;

/// <summary>
/// Raised when a friend invite arrives: who sent it and the friend list as it stands after it.
/// </summary>
internal sealed class FriendInviteEventData
{
    public readonly string FriendName;
    public readonly string UserId;
    public readonly ReadOnlyCollection<Friend> Friends;

    public FriendInviteEventData(string friendName, string userId, ReadOnlyCollection<Friend> friends)
    {
        FriendName = friendName;
        UserId = userId;
        Friends = friends;
    }
}
