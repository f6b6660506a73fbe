using System.Collections.ObjectModel;

/// <summary>
/// The answer of the friend-list request: a read-only view of the cached friends.
/// </summary>
internal sealed class FriendList
{
    public readonly ReadOnlyCollection<Friend> Friends;

    public FriendList(ReadOnlyCollection<Friend> friends)
    {
        Friends = friends;
    }
}
