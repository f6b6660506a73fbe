using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Handles the status service's event of a changed client status: the same fields as its answer
/// to the status request, kept as the client's store.
/// </summary>
internal sealed class ClientStatusHandler : GenericEventHandler<ClientStore>, StatusEvent, IFriendInviteHandler
{
    public override LobbyEventCode EventCodeToHandle() { return LobbyEventCode.StatusChanged; }

    protected override void OnEventReceived(EventData eventData)
    {
        ClientCache.store = new ClientStore((string)eventData.Parameters[(byte)WebServicesParameterCode.PlayerId],
            (bool)eventData.Parameters[(byte)WebServicesParameterCode.IsSupported],
            (bool)eventData.Parameters[(byte)WebServicesParameterCode.NeedsMapDownload],
            (int)eventData.Parameters[(byte)WebServicesParameterCode.QueueIndex]);
        Dispatch(ClientCache.store);
    }
}
