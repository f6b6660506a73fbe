// Stand-in for the Photon network client (ExitGames.Client.Photon): the callbacks a peer makes while it is serviced. Written for the peer stand-in.
namespace ExitGames.Client.Photon
{
    /// <summary>What a <see cref="PhotonPeer"/> calls from its Service/DispatchIncomingCommands calls.</summary>
    public interface IPhotonPeerListener
    {
        void DebugReturn(DebugLevel level, string message);

        void OnOperationResponse(OperationResponse operationResponse);

        void OnStatusChanged(StatusCode statusCode);

        void OnEvent(EventData eventData);
    }
}
