/// <summary>
/// Sent when a machine joins the lobby: the player's id, the machine's slot, and whether the
/// machine is the local player's.
/// </summary>
internal sealed class LobbyJoinedArgs
{
    /// <summary>
    /// The player's id.
    /// </summary>
    public readonly int playerId;

    /// <summary>
    /// The machine's slot.
    /// </summary>
    public readonly BaseSlot slot;

    /// <summary>
    /// Whether the machine is the local player's.
    /// </summary>
    public readonly bool isLocalPlayer;

    public LobbyJoinedArgs(int playerId, int machineId, bool flag, bool isLocalPlayer, BaseSlot slot, bool teamFlag)
    {
        this.playerId = playerId;
        this.slot = slot;
        this.isLocalPlayer = isLocalPlayer;
    }
}
