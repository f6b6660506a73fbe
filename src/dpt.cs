using Svelto.Context;
using Svelto.ECS;

internal sealed class dpt : IEngine, Svelto.ES.Legacy.IComponent, IWaitForFrameworkDestruction
{
    readonly cju _chargeTracker;
    readonly abp _cooldownTracker;
    readonly ItemCategoryObservable _itemCategorySource;

    public dpt(cju chargeTracker, abp cooldownTracker, ItemCategoryObservable itemCategorySource)
    {
        _chargeTracker = chargeTracker;
        _cooldownTracker = cooldownTracker;
        _itemCategorySource = itemCategorySource;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
