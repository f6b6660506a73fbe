namespace Services.Web.Photon
{
    /// <summary>
    /// What the custom game session lookup found for the player.
    /// </summary>
    internal enum CustomGameSessionRetrieveResponse
    {
        NoSession,
        SessionRetrieved,
        PlayerIsInvitedOnly
    }
}
