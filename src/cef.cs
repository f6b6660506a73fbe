using Svelto.Context;
using Svelto.ECS;

internal sealed class cef : IEngine, IWaitForFrameworkDestruction
{
    readonly auv _visibilityObserver;
    readonly cue _hitTracker;

    public cef(auv visibilityObserver, cue hitTracker)
    {
        _visibilityObserver = visibilityObserver;
        _hitTracker = hitTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
