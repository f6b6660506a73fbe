using Svelto.Context;
using Svelto.ECS;

internal sealed class eug : IEngine, IWaitForFrameworkDestruction
{
    readonly CrosshairState _crosshairState;
    readonly xq _weaponObserver;
    readonly cju _chargeTracker;
    readonly abp _cooldownTracker;
    readonly ggh _reloadObserver;
    readonly AiOrderCallbacks _aiOrderCallbacks;

    public eug(CrosshairState crosshairState, xq weaponObserver, cju chargeTracker, abp cooldownTracker, ggh reloadObserver, AiOrderCallbacks aiOrderCallbacks)
    {
        _crosshairState = crosshairState;
        _weaponObserver = weaponObserver;
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
        _reloadObserver = reloadObserver;
        _aiOrderCallbacks = aiOrderCallbacks;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
