namespace LobbyServiceLayer
{
    /// <summary>
    /// The game server a lobby match was placed on.
    /// </summary>
    internal sealed class Host
    {
        public readonly string hostAddress;
        public readonly int hostPort;

        public Host(string hostAddress, int hostPort)
        {
            this.hostAddress = hostAddress;
            this.hostPort = hostPort;
        }
    }
}
