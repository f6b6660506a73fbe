/// <summary>
/// Item ids: an item is known by its category and size together, category times 1000 plus size,
/// so every pair has its own id.
/// </summary>
internal static class CubeTypeUtility
{
    public static int GetCubeId(ItemCategory category, ItemSize size)
    {
        return (int)category * 1000 + (int)size;
    }

    public static int ToItemId(ItemDescriptor descriptor)
    {
        return GetCubeId(descriptor.itemCategory, descriptor.itemSize);
    }

    /// <summary>
    /// The item id of the descriptor.
    /// </summary>
    public static int GetItemId(ItemDescriptor descriptor)
    {
        return ToItemId(descriptor);
    }
}
