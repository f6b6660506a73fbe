namespace Display
{
    /// <summary>
    /// A player's state as shown in the lobby and party lists.
    /// </summary>
    internal enum PlayerState
    {
        Ready,
        Invited,
        InQueue,
        InBattle
    }
}
