/*
 * Gathers ten network notifications behind paired subscribe and unsubscribe methods and matching
 * Raise methods. Code that produces connection events and code that reacts to them can then share
 * one object without touching the events directly. Each Raise call invokes the current listeners
 * at once on the caller's thread, in the order they subscribed, and does nothing if none are
 * attached.
 */
using System;

sealed class NetworkEvents
{
    /// <summary>
    /// The events are private, so only the methods of this class can add, remove or raise
    /// listeners.
    /// </summary>
    event Action<PacketData> _packetReceived;
    event Action<bool>       _connectionChanged;
    event Action             _connected;
    event Action             _disconnected;
    event Action             _reconnecting;
    event Action             _timedOut;
    event Action             _flushed;
    event Action             _closed;
    event Action             _failed;
    event Action<string>     _messageReceived;

    /// <summary>
    /// Subscribing the same delegate twice makes it run twice per raise; each unsubscribe removes
    /// one copy, and removing a delegate that was never added does nothing.
    /// </summary>
    public void SubscribePacketReceived(Action<PacketData> listener) { _packetReceived += listener; }
    public void UnsubscribePacketReceived(Action<PacketData> listener) { _packetReceived -= listener; }

    public void SubscribeConnectionChanged(Action<bool> listener) { _connectionChanged += listener; }
    public void UnsubscribeConnectionChanged(Action<bool> listener) { _connectionChanged -= listener; }

    public void SubscribeConnected(Action listener) { _connected += listener; }
    public void UnsubscribeConnected(Action listener) { _connected -= listener; }

    public void SubscribeDisconnected(Action listener) { _disconnected += listener; }
    public void UnsubscribeDisconnected(Action listener) { _disconnected -= listener; }

    public void SubscribeReconnecting(Action listener) { _reconnecting += listener; }
    public void UnsubscribeReconnecting(Action listener) { _reconnecting -= listener; }

    public void SubscribeTimedOut(Action listener) { _timedOut += listener; }
    public void UnsubscribeTimedOut(Action listener) { _timedOut -= listener; }

    public void SubscribeFlushed(Action listener) { _flushed += listener; }
    public void UnsubscribeFlushed(Action listener) { _flushed -= listener; }

    public void SubscribeClosed(Action listener) { _closed += listener; }
    public void UnsubscribeClosed(Action listener) { _closed -= listener; }

    public void SubscribeFailed(Action listener) { _failed += listener; }
    public void UnsubscribeFailed(Action listener) { _failed -= listener; }

    public void SubscribeMessageReceived(Action<string> listener) { _messageReceived += listener; }
    public void UnsubscribeMessageReceived(Action<string> listener) { _messageReceived -= listener; }

    /// <summary>
    /// A new PacketData wrapping the five arguments is built for each raise, and only when at least
    /// one listener is attached.
    /// </summary>
    public void RaisePacketReceived(byte[] data, byte[] extraData, string address, int length, uint id)
    {
        // The null check skips the call once the last listener has gone; if a listener throws, the
        // listeners after it are not called for that raise.
        if (_packetReceived != null)
            _packetReceived(new PacketData(data, extraData, address, length, id));
    }

    public void RaiseDisconnected()
    {
        if (_disconnected != null)
            _disconnected();
    }

    public void RaiseConnected()
    {
        if (_connected != null)
            _connected();
    }

    public void RaiseReconnecting()
    {
        if (_reconnecting != null)
            _reconnecting();
    }

    public void RaiseTimedOut()
    {
        if (_timedOut != null)
            _timedOut();
    }

    public void RaiseFlushed()
    {
        if (_flushed != null)
            _flushed();
    }

    public void RaiseFailed()
    {
        if (_failed != null)
            _failed();
    }

    public void RaiseClosed()
    {
        if (_closed != null)
            _closed();
    }

    public void RaiseMessageReceived(string message)
    {
        if (_messageReceived != null)
            _messageReceived(message);
    }

    public void RaiseConnectionChanged(bool isConnected)
    {
        if (_connectionChanged != null)
            _connectionChanged(isConnected);
    }
}
