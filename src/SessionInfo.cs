/// <summary>
/// The account session the server hands out: the session ticket, the player id and the tracking
/// settings.
/// </summary>
internal sealed class SessionInfo
{
    readonly string _sessionTicket;
    readonly string _playerId;
    readonly AvatarDefinition _trackingSettings;

    public SessionInfo(string sessionTicket, string playerId, AvatarDefinition trackingSettings)
    {
        _sessionTicket = sessionTicket;
        _playerId = playerId;
        _trackingSettings = trackingSettings;
    }

    public SessionInfo Copy()
    {
        return new SessionInfo(_sessionTicket, _playerId, _trackingSettings);
    }
}
