namespace LobbyServiceLayer.Photon
{
    /// <summary>
    /// The lobby server's event codes.
    /// </summary>
    internal enum LobbyEventCode : byte
    {
        EnterBattle,
        ErrorInQueue,
        JoinFailed,
        Kicked,
        HostFound,
        StatusChanged
    }
}
