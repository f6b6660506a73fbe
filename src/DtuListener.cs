using System;

/// <summary>
/// Passes each DTU event to the handlers added so far, in the order they were added.
/// </summary>
internal sealed class DtuListener : IDtuListener
{
    Action<DtuEvent> _handlers = delegate { };

    public void AddDtuHandler(Action<DtuEvent> handler)
    {
        _handlers += handler;
    }

    public void RemoveDtuHandler(Action<DtuEvent> handler)
    {
        _handlers -= handler;
    }

    public void NotifyDtu(DtuEvent dtuEvent)
    {
        _handlers(dtuEvent);
    }
}
