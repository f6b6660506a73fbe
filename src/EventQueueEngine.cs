/*
 * Engine that holds the EventQueue handed to its constructor and takes part in framework
 * destruction.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class EventQueueEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly EventQueue _eventQueue;

    public EventQueueEngine(EventQueue eventQueue)
    {
        _eventQueue = eventQueue;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
