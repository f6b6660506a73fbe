public enum LobbyType
{
    /// <summary>
    /// None is -1 and 0 has no member, so a default LobbyType holds an undefined 0.
    /// </summary>
    None = -1,

    CustomGame = 1,
    QuickPlay = 2,
    Solo = 3
    // NOTE: Do not use 4, Matchmaking ClientLobbyType uses this for generic lobbies
}
