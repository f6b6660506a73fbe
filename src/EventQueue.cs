using System;
using System.Collections.Generic;

/// <summary>
/// The game's event queue. Events are delivered in the order they were queued, each to the
/// listeners of its kind that are registered when it is delivered. An event queued while another
/// is being delivered waits until that delivery is done.
/// </summary>
internal sealed class EventQueue
{
    readonly Dictionary<Type, Delegate> _listeners = new Dictionary<Type, Delegate>();
    readonly Queue<Action> _pending = new Queue<Action>();
    bool _delivering;

    public void Enqueue(LobbyJoinedArgs args)
    {
        Post(args);
    }

    public void EnqueueBaseSpawnRequest(BaseSpawnRequest request)
    {
        Post(request);
    }

    public void AddLobbyJoinedListener(Action<LobbyJoinedArgs> listener)
    {
        AddListenerOf(listener);
    }

    public void RemoveLobbyJoinedListener(Action<LobbyJoinedArgs> listener)
    {
        RemoveListenerOf(listener);
    }

    public void AddListener(Action<ZoneParameters> listener)
    {
        AddListenerOf(listener);
    }

    public void RemoveListener(Action<ZoneParameters> listener)
    {
        RemoveListenerOf(listener);
    }

    void AddListenerOf<T>(Action<T> listener)
    {
        Delegate current;
        _listeners.TryGetValue(typeof(T), out current);
        _listeners[typeof(T)] = Delegate.Combine(current, listener);
    }

    void RemoveListenerOf<T>(Action<T> listener)
    {
        Delegate current;
        if (_listeners.TryGetValue(typeof(T), out current))
        {
            Delegate remaining = Delegate.Remove(current, listener);

            if (remaining == null)
                _listeners.Remove(typeof(T));
            else
                _listeners[typeof(T)] = remaining;
        }
    }

    void Post<T>(T eventData)
    {
        _pending.Enqueue(delegate { Deliver(eventData); });

        if (_delivering)
            return;

        _delivering = true;
        try
        {
            while (_pending.Count > 0)
                _pending.Dequeue()();
        }
        finally
        {
            _delivering = false;
        }
    }

    void Deliver<T>(T eventData)
    {
        Delegate listeners;
        if (_listeners.TryGetValue(typeof(T), out listeners))
            ((Action<T>)listeners)(eventData);
    }
}
