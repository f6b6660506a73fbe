/// <summary>
/// A handler of server events, held by listener type in the binding context.
/// </summary>
internal interface IFriendInviteHandler
{
}

/// <summary>
/// A handler that takes the server events whose code is its own.
/// </summary>
internal interface IServerEventHandler
{
    byte HandledEventCode();

    void ReceiveEvent(ExitGames.Client.Photon.EventData eventData);
}
