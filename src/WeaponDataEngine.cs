/*
 * An engine that is also a legacy component, keeping the ChargeTracker, abp cooldown tracker and
 * item category source from its constructor in readonly fields.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class WeaponDataEngine : IEngine, Svelto.ES.Legacy.IComponent, IWaitForFrameworkDestruction
{
    readonly ChargeTracker _chargeTracker;
    readonly abp _cooldownTracker;
    readonly ItemCategoryObservable _itemCategorySource;

    public WeaponDataEngine(ChargeTracker chargeTracker, abp cooldownTracker, ItemCategoryObservable itemCategorySource)
    {
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
        _itemCategorySource = itemCategorySource;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
