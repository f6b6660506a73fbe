using Svelto.Observer;

/// <summary>
/// Tells its observers when an item category is picked.
/// </summary>
internal sealed class ItemCategoryObservable : Observable<ItemCategory>
{
}
