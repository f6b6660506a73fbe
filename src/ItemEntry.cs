/// <summary>
/// Pairs an item descriptor with a count, both held as public mutable fields.
/// </summary>
sealed class ItemEntry
{
    public ItemDescriptor Descriptor;
    public int Count;
}
