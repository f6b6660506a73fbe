namespace LobbyServiceLayer
{
    /// <summary>
    /// Whether the player quit the last game, and for how long queueing stays blocked for it (0
    /// when it does not).
    /// </summary>
    internal sealed class QuitterInfo
    {
        public readonly bool QuitLastGame;
        public readonly long QuitterBlockTime;

        public QuitterInfo(bool quitLastGame, long quitterBlockTime)
        {
            QuitLastGame = quitLastGame;
            QuitterBlockTime = quitterBlockTime;
        }
    }
}
