namespace SocialServiceLayer.Photon
{
    /// <summary>
    /// The social server's event codes.
    /// </summary>
    internal enum SocialEventCode : byte
    {
        // Numbered after the lobby's codes: both servers' events reach the client's one peer here.
        FriendInviteReceived = 6,
        ClanInviteCancelled
    }
}
