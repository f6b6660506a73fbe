using System;
using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;

/// <summary>
/// Base of the handlers of one lobby event that carries two values: the subclass names the event
/// code and parses the event's data; Dispatch hands both to the listeners.
/// </summary>
internal abstract class TwoDataEventHandler<T1, T2> : IFriendInviteHandler, IServerEventHandler
{
    Action<T1, T2> _listeners;

    public abstract LobbyEventCode EventCodeToHandle();

    public byte HandledEventCode()
    {
        return (byte)EventCodeToHandle();
    }

    protected abstract void OnEventReceived(EventData eventData);

    public void AddListener(Action<T1, T2> listener)
    {
        _listeners += listener;
    }

    public void ReceiveEvent(EventData eventData)
    {
        OnEventReceived(eventData);
    }

    protected void Dispatch(T1 data1, T2 data2)
    {
        if (_listeners != null)
            _listeners(data1, data2);
    }
}
