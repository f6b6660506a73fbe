/*
 * An observer of ItemCategory values, bound to the given observable through the base constructor;
 * it adds no behaviour of its own.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class ItemCategoryObserver : Observer<ItemCategory>
{
    public ItemCategoryObserver(ItemCategoryObservable observable) : base(observable)
    {
    }
}
