using Svelto.Context;
using Svelto.ECS;

internal sealed class apq : IEngine, IWaitForFrameworkDestruction
{
    readonly ItemCategoryObserver _itemCategoryObserver;

    public apq(ItemCategoryObserver itemCategoryObserver)
    {
        _itemCategoryObserver = itemCategoryObserver;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
