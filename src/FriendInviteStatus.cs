public enum FriendInviteStatus : byte // must be same as FriendsListItemStatus in matchmaking
{
    /// <summary>
    /// Order fixes the byte values 0 to 3, so reordering breaks the required match.
    /// </summary>
    InviteSent,
    InvitePending,
    Accepted,
    None
}
