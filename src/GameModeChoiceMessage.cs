/// <summary>
/// A message passed along the custom game screen's signal chain: what happened and its text
/// payload (a mode, map, team size or user name).
/// </summary>
internal sealed class GameModeChoiceMessage
{
    internal enum MessageType
    {
        Reset,
        ResetTeams,
        RefreshSettings,
        PopulateGameModesOnLoad,
        GameModeSelected,
        GameModeChanged,
        MapSelected,
        MapChanged,
        MapChoiceSelected,
        TeamSizeSelected,
        TeamSizeChanged,
        SessionLeaderChanged,
        DisableDropdownAvailabiltyForUser,
        SetSpecifiedUser,
        ResetSpecifiedUser
    }

    readonly MessageType _messageType;
    readonly object _payload;

    public GameModeChoiceMessage(MessageType messageType, object payload)
    {
        _messageType = messageType;
        _payload = payload;
    }

    public MessageType GetMessageType()
    {
        return _messageType;
    }

    public string GetPayload()
    {
        return _payload as string;
    }
}
