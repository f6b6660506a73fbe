using Svelto.Context;
using Svelto.ECS;

internal sealed class bgh : IEngine, IWaitForFrameworkDestruction
{
    readonly xq _weaponObserver;
    readonly cue _hitTracker;

    public bgh(xq weaponObserver, cue hitTracker)
    {
        _weaponObserver = weaponObserver;
        _hitTracker = hitTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
