/*
 * A tickable engine that keeps a SharedWeaponState and the visibility, aim, lock, target and
 * reload objects from its constructor, each in a readonly field. The SharedWeaponState parameter
 * has the same type WeaponStateObserver wraps, so one instance can be given to both.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

internal sealed class WeaponStateEngine : IEngine, ITickable, IWaitForFrameworkDestruction
{
    readonly SharedWeaponState _weaponState;
    readonly dxm _visibilityState;
    readonly fot _aimObserver;
    readonly LockStateObserver _lockObserver;
    readonly ezn _targetObserver;
    readonly bpm _reloadState;

    /// <summary>
    /// Arguments are stored exactly as passed, with no null checks.
    /// </summary>
    public WeaponStateEngine(SharedWeaponState weaponState, dxm visibilityState, fot aimObserver, LockStateObserver lockObserver, ezn targetObserver, bpm reloadState)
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
