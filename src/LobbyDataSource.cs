/// <summary>
/// Keeps the dkm value passed to its constructor in a read-only field.
/// </summary>
internal sealed class LobbyDataSource
{
    readonly dkm _lobbyData;

    public LobbyDataSource(dkm lobbyData)
    {
        _lobbyData = lobbyData;
    }
}
