/// <summary>
/// One entry of the cached friend list: the friend's name and user id, the invite status, whether
/// the friend is online, the clan name and the avatar.
/// </summary>
internal sealed class Friend
{
    public Friend(string name, string userId, FriendInviteStatus inviteStatus)
    {
        Name = name;
        UserId = userId;
        InviteStatus = inviteStatus;
    }

    public string Name { get; private set; }

    public string UserId { get; private set; }

    public FriendInviteStatus InviteStatus { get; set; }

    public bool IsOnline { get; set; }

    public string ClanName { get; set; }

    public AvatarDefinition Avatar { get; private set; }

    public void SetNetworkStatus(AvatarDefinition avatar)
    {
        Avatar = avatar;
    }
}
