/// <summary>
/// Derives from jp and keeps the LobbyDataSource it was given in a readonly field.
/// </summary>
internal sealed class bcg : jp
{
    readonly LobbyDataSource _lobbySource;

    public bcg(LobbyDataSource lobbySource)
    {
        _lobbySource = lobbySource;
    }
}
