/*
 * Keeps the six objects passed to its constructor in readonly fields: the crosshair state and the
 * weapon-state, charge, cooldown (abp), reload and AI-order sources. It takes the same
 * ChargeTracker and abp types as WeaponDataEngine, so one instance of each can be handed to both
 * engines.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class WeaponCrosshairEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly CrosshairState _crosshairState;
    readonly WeaponStateObserver _weaponObserver;
    readonly ChargeTracker _chargeTracker;
    readonly abp _cooldownTracker;
    readonly ReloadStateObserver _reloadObserver;
    readonly AiOrderCallbacks _aiOrderCallbacks;

    /// <summary>
    /// Each argument is stored as given, with no null check.
    /// </summary>
    public WeaponCrosshairEngine(CrosshairState crosshairState, WeaponStateObserver weaponObserver, ChargeTracker chargeTracker, abp cooldownTracker, ReloadStateObserver reloadObserver, AiOrderCallbacks aiOrderCallbacks)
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
