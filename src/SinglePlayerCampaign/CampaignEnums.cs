namespace SinglePlayerCampaign
{
    /// <summary>
    /// Operation codes of the campaign service.
    /// </summary>
    internal enum Operations : byte
    {
        GetPublicCampaigns = 65,
    }

    /// <summary>
    /// What a campaign request does when its server fails.
    /// </summary>
    internal enum FailOverType
    {
        LobbyRetry,
    }
}
