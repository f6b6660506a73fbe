using System;
using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Base of the handlers of one lobby event: the subclass names the event code and parses the
/// event's data; Dispatch hands the result to the listeners.
/// </summary>
internal abstract class GenericEventHandler<T> : IFriendInviteHandler, IServerEventHandler
{
    Action<T> _listeners;

    public abstract LobbyEventCode EventCodeToHandle();

    public byte HandledEventCode()
    {
        return (byte)EventCodeToHandle();
    }

    protected abstract void OnEventReceived(EventData eventData);

    public void AddListener(Action<T> listener)
    {
        _listeners += listener;
    }

    public void ReceiveEvent(EventData eventData)
    {
        OnEventReceived(eventData);
    }

    protected void Dispatch(T data)
    {
        if (_listeners != null)
            _listeners(data);
    }
}
