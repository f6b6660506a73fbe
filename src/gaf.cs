internal sealed class gaf
{
    readonly dkm _lobbyData;

    public gaf(dkm lobbyData)
    {
        _lobbyData = lobbyData;
    }
}
