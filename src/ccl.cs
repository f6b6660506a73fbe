using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class ccl : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly kv _weaponState;
    readonly dxm _visibilityState;
    readonly fot _aimObserver;
    readonly hbs _lockObserver;
    readonly ezn _targetObserver;
    readonly bpm _reloadState;

    public ccl(kv weaponState, dxm visibilityState, fot aimObserver, hbs lockObserver, ezn targetObserver, bpm reloadState)
    {
        _weaponState = weaponState;
        _visibilityState = visibilityState;
        _aimObserver = aimObserver;
        _lockObserver = lockObserver;
        _targetObserver = targetObserver;
        _reloadState = reloadState;
    }

    public void Tick(float deltaSec)
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
