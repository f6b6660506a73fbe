/*
 * A Svelto engine built with a float observer, a service request factory and an event queue, and
 * it stores each one readonly, while its framework-destruction handler has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class ckd : IEngine, IWaitForFrameworkDestruction
{
    readonly FloatObserver _floatTracker;
    readonly IServiceRequestFactory _serviceRequestFactory;
    readonly EventQueue _eventQueue;

    public ckd(FloatObserver floatTracker, IServiceRequestFactory serviceRequestFactory, EventQueue eventQueue)
    {
        _floatTracker = floatTracker;
        _serviceRequestFactory = serviceRequestFactory;
        _eventQueue = eventQueue;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
