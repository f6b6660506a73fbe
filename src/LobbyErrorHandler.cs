/*
 * Handles the lobby's queue-error event: it reads a numeric error code and a text message from the
 * Photon event's parameters, logs the message through the dialog service, dispatches the code as a
 * LobbyError to listeners, and then clears the message broker's state.
 */
using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ServiceLayer;

internal sealed class LobbyErrorHandler :
        GenericEventHandler<LobbyError>,
        AbandonEvent, IEventListenerWithData<LobbyError>, IFriendInviteHandler
{
    protected override void OnEventReceived(EventData photonEventData)
    {
        short errorCode = (short)photonEventData.Parameters[(byte)21];
        string message = (string)photonEventData.Parameters[(byte)22];      

        DialogService.LogError("Error in queue! Requeuing...", message, null, null);

        Dispatch((LobbyError)errorCode);

        MessageBroker.GetInstance().ClearState();
    }

    public override LobbyEventCode EventCodeToHandle() { return LobbyEventCode.ErrorInQueue; }
}
