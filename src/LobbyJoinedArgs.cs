/// <summary>
/// Sent when a machine joins the lobby: the player's id, the machine's slot, and whether the
/// machine is the local player's.
/// </summary>
internal sealed class LobbyJoinedArgs
{
    /// <summary>
    /// The player's id.
    /// </summary>
    public readonly int jrt;

    /// <summary>
    /// The machine's slot.
    /// </summary>
    public readonly BaseSlot jrv;

    /// <summary>
    /// Whether the machine is the local player's.
    /// </summary>
    public readonly bool jrx;

    public LobbyJoinedArgs(int playerId, int machineId, bool flag, bool isLocalPlayer, BaseSlot slot, bool teamFlag)
    {
        jrt = playerId;
        jrv = slot;
        jrx = isLocalPlayer;
    }
}
