using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// An event bus over the handlers of a binding source. A subscription listens to the handler
/// bound to its listener type; the events it hears wait until Flush delivers them to the
/// subscriber, on the frame after they were heard. ClearHandlers drops the subscriptions; Dispose drops them too and tells the stopped
/// handlers.
/// </summary>
internal sealed class ServiceEventBus : IEventBus
{
    readonly IBindingSource _source;
    readonly Dictionary<Type, Delegate> _subscriptions = new Dictionary<Type, Delegate>();
    readonly HashSet<Type> _heard = new HashSet<Type>();
    readonly Queue<Action> _pending = new Queue<Action>();
    Action _started;
    Action _stopped;

    public ServiceEventBus(IBindingSource source)
    {
        _source = source;
    }

    public void AddStartedHandler(Action handler)
    {
        _started += handler;
    }

    public void RemoveStartedHandler(Action handler)
    {
        _started -= handler;
    }

    public void AddStoppedHandler(Action handler)
    {
        _stopped += handler;
    }

    public void RemoveStoppedHandler(Action handler)
    {
        _stopped -= handler;
    }

    public bool IsRegistered()
    {
        return _subscriptions.Count > 0;
    }

    public void Subscribe<TListener>(Action onEvent, Action<Exception> onError) where TListener : IBasicEventListener
    {
        Register(typeof(TListener), onEvent);
    }

    public void Subscribe<TListener, TEventData>(Action<TEventData> onEvent, Action<Exception> onError) where TListener : IEventListenerWithData<TEventData>
    {
        Type listenerType = typeof(TListener);
        Register(listenerType, onEvent);

        IFriendInviteHandler handler;
        if (_heard.Add(listenerType) == false || _source.GetHandlers().TryGetValue(listenerType, out handler) == false)
            return;

        Action<TEventData> hear = data => Hear(listenerType, subscriber => ((Action<TEventData>)subscriber)(data), onError);
        GenericEventHandler<TEventData> lobbyHandler = handler as GenericEventHandler<TEventData>;
        if (lobbyHandler != null)
            lobbyHandler.AddListener(hear);
        PhotonEventHandlerBase<TEventData> socialHandler = handler as PhotonEventHandlerBase<TEventData>;
        if (socialHandler != null)
            socialHandler.AddListener(hear);
    }

    public void Subscribe<TListener, TData1, TData2>(Action<TData1, TData2> onEvent, Action<Exception> onError) where TListener : IEventListenerWithTwoData<TData1, TData2>
    {
        Type listenerType = typeof(TListener);
        Register(listenerType, onEvent);

        IFriendInviteHandler handler;
        if (_heard.Add(listenerType) && _source.GetHandlers().TryGetValue(listenerType, out handler))
            ((TwoDataEventHandler<TData1, TData2>)handler).AddListener((data1, data2) => Hear(listenerType, subscriber => ((Action<TData1, TData2>)subscriber)(data1, data2), onError));
    }

    public void Flush()
    {
        while (_pending.Count > 0)
            _pending.Dequeue()();
    }

    IEnumerator FlushNextFrame()
    {
        yield return null;

        Flush();
    }

    public void ClearHandlers()
    {
        _subscriptions.Clear();
    }

    public void Dispose()
    {
        _subscriptions.Clear();
        _pending.Clear();
        if (_stopped != null)
            _stopped();
    }

    /// <summary>
    /// The started handlers are told of the first subscription of each listener type.
    /// </summary>
    void Register(Type listenerType, Delegate onEvent)
    {
        bool first = _subscriptions.ContainsKey(listenerType) == false;
        _subscriptions[listenerType] = onEvent;
        if (first && _started != null)
            _started();
    }

    /// <summary>
    /// Keeps the heard event for the next flush.
    /// </summary>
    void Hear(Type listenerType, Action<Delegate> deliver, Action<Exception> onError)
    {
        _pending.Enqueue(() => Deliver(listenerType, deliver, onError));
        if (_pending.Count == 1)
            Svelto.Tasks.TaskRunner.Instance.Run(FlushNextFrame());
    }

    /// <summary>
    /// The subscriber's error callback gets what its handler throws; without one it goes on up.
    /// </summary>
    void Deliver(Type listenerType, Action<Delegate> deliver, Action<Exception> onError)
    {
        Delegate onEvent;
        if (_subscriptions.TryGetValue(listenerType, out onEvent) == false)
            return;
        try
        {
            deliver(onEvent);
        }
        catch (Exception e)
        {
            if (onError == null)
                throw;
            onError(e);
        }
    }
}
