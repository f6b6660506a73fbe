namespace SocialServiceLayer.Photon
{
    /// <summary>
    /// The social server's event codes.
    /// </summary>
    internal enum SocialEventCode : byte
    {
        FriendInviteReceived,
        ClanInviteCancelled
    }
}
