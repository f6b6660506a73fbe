/*
 * A Svelto engine that holds a weapon state observer and a hit tracker from construction, and its
 * framework-destruction callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class bgh : IEngine, IWaitForFrameworkDestruction
{
    readonly WeaponStateObserver _weaponObserver;
    readonly HitTracker _hitTracker;

    public bgh(WeaponStateObserver weaponObserver, HitTracker hitTracker)
    {
        _weaponObserver = weaponObserver;
        _hitTracker = hitTracker;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
