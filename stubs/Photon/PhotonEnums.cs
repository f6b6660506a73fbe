// Stand-in for the Photon network client (ExitGames.Client.Photon): the peer's enumerations. Written for the peer stand-in.
namespace ExitGames.Client.Photon
{
    /// <summary>Transport protocol a peer is made for (the stand-in opens no connection of any kind).</summary>
    public enum ConnectionProtocol : byte
    {
        Udp = 0
    }

    /// <summary>How much the peer reports through <see cref="IPhotonPeerListener.DebugReturn"/>.</summary>
    public enum DebugLevel : byte
    {
        ERROR = 1
    }

    /// <summary>Connection statuses reported through <see cref="IPhotonPeerListener.OnStatusChanged"/>.</summary>
    public enum StatusCode
    {
        Connect = 1024,
        Disconnect = 1025,
        Exception = 1026,
        ExceptionOnConnect = 1023,
        TimeoutDisconnect = 1040,
        DisconnectByServer = 1041
    }
}
