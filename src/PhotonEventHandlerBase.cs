using System;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Base of the handlers of one social event: the subclass names the event code and parses the
/// event's data; NotifyListeners hands the result to the listeners.
/// </summary>
internal abstract class PhotonEventHandlerBase<T> : IFriendInviteHandler, IServerEventHandler
{
    Action<T> _listeners;

    protected PhotonEventHandlerBase()
    {
    }

    public abstract SocialEventCode GetEventCode();

    public byte HandledEventCode()
    {
        return (byte)GetEventCode();
    }

    protected abstract void ParseData(EventData eventData);

    public void AddListener(Action<T> listener)
    {
        _listeners += listener;
    }

    public void ReceiveEvent(EventData eventData)
    {
        ParseData(eventData);
    }

    protected void NotifyListeners(T data)
    {
        if (_listeners != null)
            _listeners(data);
    }
}
