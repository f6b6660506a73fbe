using System;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Base of the handlers of one social event: the subclass names the event code and parses the
/// event's data; aimz hands the result to the listeners.
/// </summary>
internal abstract class PhotonEventHandlerBase<T> : IFriendInviteHandler, IServerEventHandler
{
    Action<T> _listeners;

    protected PhotonEventHandlerBase()
    {
    }

    public abstract SocialEventCode __n11050d2a8caee65359b1001a();

    public byte HandledEventCode()
    {
        return (byte)__n11050d2a8caee65359b1001a();
    }

    protected abstract void __nc02ffadad490f370fdd652e1(EventData eventData);

    public void AddListener(Action<T> listener)
    {
        _listeners += listener;
    }

    public void ReceiveEvent(EventData eventData)
    {
        __nc02ffadad490f370fdd652e1(eventData);
    }

    protected void aimz(T data)
    {
        if (_listeners != null)
            _listeners(data);
    }
}
