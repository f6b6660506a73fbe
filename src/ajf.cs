using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ajf : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly FloatObservable _floatObservable;
    readonly amj _targetState;
    readonly cue _hitTracker;

    public ajf(FloatObservable floatObservable, amj targetState, cue hitTracker)
    {
        _floatObservable = floatObservable;
        _targetState = targetState;
        _hitTracker = hitTracker;
    }

    public void Tick(float deltaSec)
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
