// Stand-in for the Photon network client's load-balancing layer (ExitGames.Client.Photon.LoadBalancing). src/ only imports the namespace; this peer is the in-process PhotonPeer stand-in under the layer's name.
namespace ExitGames.Client.Photon.LoadBalancing
{
    /// <summary>The load-balancing peer: the in-process <see cref="PhotonPeer"/>, with no server behind it.</summary>
    public class LoadBalancingPeer : PhotonPeer
    {
        public LoadBalancingPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
            : base(listener, protocolType)
        {
        }
    }
}
