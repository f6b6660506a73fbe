/// <summary>
/// Holds the chosen game mode and lobby type. SetLobbyState notifies the registered listeners only
/// when the lobby type actually changes, while SetGameMode stores its value without notifying
/// anyone.
/// </summary>
sealed class LobbyStateHolder
{
    public void AddLobbyStateListener(System.Action<LobbyType> action)
    {
        _whenGameModeIsSelected += action;
    }

    public void RemoveLobbyStateListener(System.Action<LobbyType> action)
    {
        _whenGameModeIsSelected -= action;
    }

    public GameModeType GetGameMode()
    {
        return _currentGameMode;
    }

    public void SetGameMode(GameModeType gameMode)
    {
        _currentGameMode = gameMode;
    }

    public void SetLobbyState(LobbyType s)
    {
        if (_gameModeType != s) 
        {
            _gameModeType = s;
            _whenGameModeIsSelected(_gameModeType);
        }
    }

    public LobbyType GetLobbyState()
    {
        return _gameModeType;
    }

    /// <summary>
    /// Starts as an empty delegate, so the call in SetLobbyState never hits null, even after every
    /// added listener has been removed again.
    /// </summary>
    private System.Action<LobbyType> _whenGameModeIsSelected = delegate { };

    GameModeType _currentGameMode;
    LobbyType _gameModeType;
}
