/*
 * Keeps two independent handler lists for join requests. Each Raise method invokes only its own
 * list, synchronously, and does nothing when no handler is registered.
 */
using System;

internal sealed class EventRelay
{
    private event Action<JoinRequest> PrimaryHandlers;
    private event Action<JoinRequest> SecondaryHandlers;

    public void AddPrimaryHandler(Action<JoinRequest> handler)
    {
        PrimaryHandlers += handler;
    }

    public void RemovePrimaryHandler(Action<JoinRequest> handler)
    {
        PrimaryHandlers -= handler;
    }

    public void AddSecondaryHandler(Action<JoinRequest> handler)
    {
        SecondaryHandlers += handler;
    }

    public void RemoveSecondaryHandler(Action<JoinRequest> handler)
    {
        SecondaryHandlers -= handler;
    }

    public void RaisePrimary(JoinRequest request)
    {
        // An event with no subscribers is null, and invoking it would throw, so it is checked
        // first.
        if (PrimaryHandlers != null)
            PrimaryHandlers(request);
    }

    public void RaiseSecondary(JoinRequest request)
    {
        if (SecondaryHandlers != null)
            SecondaryHandlers(request);
    }
}
