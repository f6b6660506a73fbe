internal sealed class bcg : jp
{
    readonly gaf _lobbySource;

    public bcg(gaf lobbySource)
    {
        _lobbySource = lobbySource;
    }
}
