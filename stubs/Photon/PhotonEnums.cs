// Stand-in for the Photon network client (ExitGames.Client.Photon): the peer's enumerations. Written for the peer stand-in.
namespace ExitGames.Client.Photon
{
    /// <summary>Transport protocol a peer is made for (the stand-in opens no connection of any kind).</summary>
    public enum ConnectionProtocol : byte
    {
        Udp = 0,
        Tcp = 1,
        WebSocket = 4,
        WebSocketSecure = 5,
    }

    /// <summary>How much the peer reports through <see cref="IPhotonPeerListener.DebugReturn"/>.</summary>
    public enum DebugLevel : byte
    {
        OFF = 0,
        ERROR = 1,
        WARNING = 2,
        INFO = 3,
        ALL = 5,
    }

    /// <summary>Connection statuses reported through <see cref="IPhotonPeerListener.OnStatusChanged"/>.</summary>
    public enum StatusCode
    {
        Connect = 1024,
        Disconnect = 1025,
        Exception = 1026,
        ExceptionOnConnect = 1023,
        SendError = 1030,
        TimeoutDisconnect = 1040,
        DisconnectByServer = 1041,
    }

    /// <summary>The peer's connection state.</summary>
    public enum PeerStateValue : byte
    {
        Disconnected = 0,
        Connecting = 1,
        InitializingApplication = 10,
        Connected = 3,
        Disconnecting = 4,
    }
}
