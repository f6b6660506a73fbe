/// <summary>
/// An item count that changed: the old and new counts and the category they count.
/// </summary>
internal struct ItemCountChange
{
    public int fromValue;
    public int toValue;
    public ItemCategory category;
}
