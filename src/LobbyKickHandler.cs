using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Handles the lobby's event of the player kicked from the queue: parameter 21 carries the error
/// code, as in the lobby's other error events.
/// </summary>
internal sealed class LobbyKickHandler : GenericEventHandler<LobbyError>, KickEvent, IFriendInviteHandler
{
    public override LobbyEventCode EventCodeToHandle() { return LobbyEventCode.Kicked; }

    protected override void OnEventReceived(EventData eventData)
    {
        Dispatch((LobbyError)(short)eventData.Parameters[(byte)21]);
    }
}
