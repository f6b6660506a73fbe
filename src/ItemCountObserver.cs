using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

/// <summary>
/// Hears item count changes.
/// </summary>
internal sealed class ItemCountObserver : Observer<ItemCountChange>
{
    public ItemCountObserver(Observable<ItemCountChange> observable) : base(observable)
    {
    }
}
