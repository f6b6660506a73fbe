/*
 * A tickable engine that keeps the FloatObservable, the amj target state and the HitTracker passed
 * to its constructor, each in a readonly field. It also implements the framework-destruction hook.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ajf : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly FloatObservable _floatObservable;
    readonly amj _targetState;
    readonly HitTracker _hitTracker;

    public ajf(FloatObservable floatObservable, amj targetState, HitTracker hitTracker)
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
