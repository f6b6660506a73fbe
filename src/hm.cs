using Svelto.Context;
using Svelto.ECS;

internal sealed class hm : IEngine, IWaitForFrameworkDestruction
{
    readonly EventQueue _eventQueue;

    public hm(EventQueue eventQueue)
    {
        _eventQueue = eventQueue;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
