using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Handles the lobby's event of the game's host found: its address and port, and the network
/// settings under parameter 23, as the lobby sends them with a battle.
/// </summary>
internal sealed class HostFoundHandler : TwoDataEventHandler<LobbyServiceLayer.Host, NetworkConfig>, HostFoundEvent, IFriendInviteHandler
{
    public override LobbyEventCode EventCodeToHandle() { return LobbyEventCode.HostFound; }

    protected override void OnEventReceived(EventData eventData)
    {
        string address = (string)eventData.Parameters[(byte)WebServicesParameterCode.HostAddress];
        int port = (int)eventData.Parameters[(byte)WebServicesParameterCode.HostPort];
        Dispatch(new LobbyServiceLayer.Host(address, port), new NetworkConfig((Hashtable)eventData.Parameters[(byte)23]));
    }
}
