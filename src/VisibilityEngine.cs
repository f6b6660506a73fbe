/*
 * An engine that stores the given visibility observer and hit tracker but uses neither. Its
 * framework-destruction callback is empty.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class VisibilityEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly auv _visibilityObserver;
    readonly HitTracker _hitTracker;

    public VisibilityEngine(auv visibilityObserver, HitTracker hitTracker)
    {
        _visibilityObserver = visibilityObserver;
        _hitTracker = hitTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
