/*
 * An engine that holds the ItemCategoryObserver it is built with and does nothing when the
 * framework is destroyed.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class ItemCategoryObserverEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly ItemCategoryObserver _itemCategoryObserver;

    public ItemCategoryObserverEngine(ItemCategoryObserver itemCategoryObserver)
    {
        _itemCategoryObserver = itemCategoryObserver;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
