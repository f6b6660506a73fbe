using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Handles the lobby's event of a failed join: parameter 21 carries the error code, as in the
/// lobby's other error events.
/// </summary>
internal sealed class LobbyJoinErrorHandler : GenericEventHandler<LobbyError>, JoinedEvent, IFriendInviteHandler
{
    public override LobbyEventCode EventCodeToHandle() { return LobbyEventCode.JoinFailed; }

    protected override void OnEventReceived(EventData eventData)
    {
        Dispatch((LobbyError)(short)eventData.Parameters[(byte)21]);
    }
}
